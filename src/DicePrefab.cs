/*
 * Rolls dice by cycling the object's Image through listSpriteDice every rollDelay seconds, until
 * SetImage stops the roll and shows one face. AnimateDice restarts the roll rather than stacking a
 * second one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DicePrefab : MonoBehaviour {

	public List<Sprite> listSpriteDice = new List<Sprite> ();

	public float rollDelay = 0.1f;

	public void AnimateDice(){
		StopCoroutine ("RollDice");
		StartCoroutine ("RollDice");
	}

	public void SetImage(Sprite diceSprite){
		StopCoroutine ("RollDice");
		GetComponent<Image> ().sprite = diceSprite;
	}

	IEnumerator RollDice(){
		Image image = GetComponent<Image> ();
		for (int i=0; ; i = (i + 1) % listSpriteDice.Count) {
			image.sprite = listSpriteDice [i];
			yield return new WaitForSeconds (rollDelay);
		}
	}
}
