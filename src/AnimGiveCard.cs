/*
 * Init tweens the card's local X and Y to the given slot position over 0.25 s;
 * AduQCardInGame.SetCardWithAnim uses it to deal a card.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AnimGiveCard : MonoBehaviour {
	
	private Vector3 destinationPosition;	
	private Transform thisTransform;
	private float speedMoveToDestination = 0.25f;

	public void Init(Vector3 dPosition){
		thisTransform = gameObject.transform;
		destinationPosition = dPosition;
		DOTween.Init();
		AnimationSequence ();
	}

	private void AnimationSequence(){
		Sequence animSequence = DOTween.Sequence ();
		// The sequence holds only this callback, so the whole motion comes from the two tweens it
		// starts.
		animSequence.AppendCallback (MoveFromPlayerToDestination);
	} 

	private void MoveFromPlayerToDestination(){
		thisTransform.DOLocalMoveX (destinationPosition.x, speedMoveToDestination);
		thisTransform.DOLocalMoveY (destinationPosition.y, speedMoveToDestination);
	}
}
