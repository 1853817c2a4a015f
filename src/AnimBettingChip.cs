/*
 * Animates a betting chip: it moves from its current spot to centerPosition while fading in,
 * pauses, rises distanceToUpper units while fading out, then runs the given callback and destroys
 * itself. Init starts the whole sequence, and all timings come from the private speed fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AnimBettingChip : MonoBehaviour {

	private Vector3 centerPosition;
	private Transform thisTransform;
	private Image thisImage;
	private float distanceToUpper = 150f;
	private float speedFadeIn;
	private float speedFadeOut;
	private float delayIntervalToUpper = 0.25f;
	private float speedMoveToCenter = 0.5f;
	private float speedMoveToUpper = 0.5f;
	private Action action;

	public void Init(Vector3 cPosition, Action act){
		thisTransform = gameObject.transform;
		thisImage = gameObject.GetComponent<Image> ();
		// Each fade takes half its move time: 0.5 / 2 = 0.25 s.
		speedFadeIn = speedMoveToCenter / 2f;
		speedFadeOut = speedMoveToUpper / 2f;
		centerPosition = cPosition;
		action = act;
		DOTween.Init();
		AnimationSequence ();
	}

	private void AnimationSequence(){
		Sequence animSequence = DOTween.Sequence ();
		// The callback starts move tweens that are outside the sequence, so the joined fade alone
		// sets the step's length. The timeline runs: fade in until 0.25 s, pause until 0.5 s, rise
		// and fade out, then the callback at about 0.75 s.
		animSequence.AppendCallback (MoveFromPlayerToCenter);
		animSequence.Join (thisImage.DOFade (1f, speedFadeIn));
		animSequence.AppendInterval (delayIntervalToUpper);
		animSequence.AppendCallback (MoveFromCenterToUpper);
		animSequence.Join (thisImage.DOFade (0f, speedFadeOut));
		animSequence.AppendCallback (CallBack);
	}

	private void MoveFromPlayerToCenter(){
		thisTransform.DOLocalMoveX (centerPosition.x, speedMoveToCenter);
		thisTransform.DOLocalMoveY (centerPosition.y, speedMoveToCenter);
	}

	private void MoveFromCenterToUpper(){
		thisTransform.DOLocalMoveY (centerPosition.y + distanceToUpper, speedMoveToUpper);
	}

	/// <summary>
	/// A null action is skipped; the chip is destroyed either way.
	/// </summary>
	private void CallBack(){
		if (action != null) {
			action ();
		}
		Destroy (gameObject);
	}
}
