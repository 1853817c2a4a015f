/*
 * Keeps a pool of card objects, one for each slot in listCardContainer, and places them on the
 * table by index. Init builds the pool once and parks every card hidden at the deck's transform.
 * The Set methods then show a card or die at a slot, either snapped to the slot or tweened there
 * by AnimGiveCard. Strength labels and symbol images are hidden on reset and shown again by
 * SetCardStrength. The same index addresses listCard, listCardContainer, listCardStrength and
 * listSymbolStrength, so those lists must line up slot for slot.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using strange.extensions.mediation.impl;
using GameSparks.Core;


public class AduQCardInGame : MonoBehaviour {

	public GameObject prefabCard;
	public Transform cardParent;
	public Transform cardDeckContainer;
	/// <summary>
	/// The number of entries here sets how many cards CreateCard makes, and entry i is the target
	/// position for listCard[i].
	/// </summary>
	public List<Transform> listCardContainer = new List<Transform>();
	public List<GameObject> listCard = new List<GameObject>();
	public List<Text> listCardStrength = new List<Text>();
	public List<Image> listSymbolStrength = new List<Image> ();
	
	public void Init(){
		CreateCard ();
	}

	/// <summary>
	/// Each call appends another full set of cards to listCard, so running Init a second time
	/// doubles the pool.
	/// </summary>
	private void CreateCard(){
		int maxCard = listCardContainer.Count;
		for (int i=0; i<maxCard; i++) {
			GameObject card = Instantiate (prefabCard);
			card.transform.SetParent (cardParent);
			listCard.Add (card);
		}
		// The reset runs right after creation so that new cards start hidden at the deck and no
		// stale strength label is visible.
		ResetAllCard ();
		ResetAllCardStrength ();
	}

	public void ResetAllCard(){
		int maxCard = listCard.Count;
		for (int i=0; i<maxCard; i++) {
			listCard[i].SetActive(false);
			// This copies local values, so a card lands on the deck only if cardDeckContainer sits
			// in the same parent space as cardParent.
			listCard[i].transform.localPosition = cardDeckContainer.localPosition;
			listCard[i].transform.localEulerAngles = cardDeckContainer.localEulerAngles;
			listCard[i].transform.localScale = cardDeckContainer.localScale;
		}
	}

	/// <summary>
	/// The two lists are looped separately because they may differ in length.
	/// </summary>
	public void ResetAllCardStrength(){
		int maxCardStrength = listCardStrength.Count;
		for (int i=0; i<maxCardStrength; i++)
			listCardStrength [i].enabled = false;

		maxCardStrength = listSymbolStrength.Count;
		for (int i=0; i<maxCardStrength; i++)
			listSymbolStrength [i].enabled = false;

	}

	//PUBLIC METHODS

	public void SetDiceRolling(int index){
		// The card prefab doubles as a die here and must carry a DicePrefab component; the
		// position snaps to the slot with no tween.
		listCard [index].SetActive (true);
		listCard [index].GetComponent<DicePrefab> ().AnimateDice ();
		listCard [index].transform.localPosition = listCardContainer[index].transform.localPosition; 
	}


	public void SetDiceImage(int index, Sprite diceSprite){
		listCard [index].SetActive (true);
		listCard [index].GetComponent<DicePrefab> ().SetImage (diceSprite);
		listCard [index].transform.localPosition = listCardContainer[index].transform.localPosition; 
	}

	/// <summary>
	/// The position is not set here: AnimGiveCard tweens from wherever the card is (the deck, after
	/// a reset) to the slot.
	/// </summary>
	public void SetCardWithAnim(int index, Sprite cardSprite){
		listCard[index].GetComponent<Image>().sprite = cardSprite;
		listCard[index].SetActive(true);
		listCard [index].GetComponent<AnimGiveCard> ().Init (listCardContainer[index].transform.localPosition);
	}

	public void SetCardWithoutAnim(int index, Sprite cardSprite){
		listCard[index].GetComponent<Image>().sprite = cardSprite;
		listCard[index].transform.localPosition = listCardContainer[index].transform.localPosition;
		listCard[index].SetActive(true);
	}

	/// <summary>
	/// Only the sprite changes; visibility and position stay as they were, as when turning a card
	/// that is already placed.
	/// </summary>
	public void SetCardImage(int index, Sprite cardSprite){
		listCard[index].GetComponent<Image>().sprite = cardSprite;
	}

	/// <summary>
	/// The number is always written and shown first. For a non-Point type it is swapped for an icon
	/// when a sprite exists and a symbol slot exists at index. With no sprite, the symbol is hidden
	/// and the number stays. For Point, the symbol's earlier state is left untouched.
	/// </summary>
	public void SetCardStrength(int index, int strength, EnumData.HistoryDetailDisplayType displayType = EnumData.HistoryDetailDisplayType.Point){
		listCardStrength [index].TextColor (strength.ToString (), ExtensionMethods.ColorType.White);
		listCardStrength [index].enabled = true;

		if (displayType != EnumData.HistoryDetailDisplayType.Point) {
			Sprite sprite = GameHistoryIconManager.Instance.GetSpriteFromDisplayType (displayType);
			// The Count check lets listSymbolStrength be shorter than listCardStrength without an
			// index error.
			if (sprite != null && listSymbolStrength.Count > index) {
				listSymbolStrength [index].sprite = sprite;
				listSymbolStrength [index].enabled = true;
				listSymbolStrength [index].gameObject.SetActive (true);
				listCardStrength [index].enabled = false;
			} else if (listSymbolStrength.Count > index) {
				listSymbolStrength [index].gameObject.SetActive (false);
			}
		}
	}
}
