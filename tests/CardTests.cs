/*
 * Tests dealing, strength labels and dice on the built card area, moving time in 0.1-second
 * frames. AtTheDeck holds the reset state of both cards: hidden, at the deck, with both strength
 * displays off.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CardTests {

	[Fact]
	public void CardsAreDealtToTheirContainers(){
		AduQCardInGame card = Play.Scene ().card;
		card.Init ();
		Assert.Equal (2, card.listCard.Count);
		AtTheDeck (card);
		Vector3 deck = card.cardDeckContainer.localPosition, target = card.listCardContainer [0].localPosition;
		Sprite face = TableScene.Placeholder ("7 hearts");
		card.SetCardWithAnim (0, face);
		Assert.True (card.listCard [0].activeSelf);
		Assert.Same (face, card.listCard [0].GetComponent<Image> ().sprite);
		TableScene.Run (0.2f);
		// After two frames the card lies strictly between the container's y and the deck's y.
		Assert.InRange (card.listCard [0].transform.localPosition.y, target.y + 1f, deck.y - 1f);
		TableScene.Run (0.3f);
		Assert.Equal (target, card.listCard [0].transform.localPosition);

		card.SetCardWithoutAnim (1, face);
		Assert.True (card.listCard [1].activeSelf);
		Assert.Equal (card.listCardContainer [1].localPosition, card.listCard [1].transform.localPosition);
		card.SetCardImage (1, null);
		Assert.Null (card.listCard [1].GetComponent<Image> ().sprite);

		card.SetCardStrength (0, 9);
		Assert.Equal ("9", card.listCardStrength [0].text);
		Assert.True (card.listCardStrength [0].enabled);
		GameHistoryIconManager.Instance.listSpriteDisplayType.Add (face);
		// Face is appended to the display-type sprites and type 1 must select it, so the symbol
		// shows that sprite while the number text is off.
		card.SetCardStrength (1, 8, (EnumData.HistoryDetailDisplayType)1);
		Assert.Same (face, card.listSymbolStrength [1].sprite);
		Assert.Equal (new[] { true, false }, new[] { card.listSymbolStrength [1].enabled, card.listCardStrength [1].enabled });
		// Type 2 is past the list, and this hides the symbol object.
		card.SetCardStrength (1, 8, (EnumData.HistoryDetailDisplayType)2);
		Assert.False (card.listSymbolStrength [1].gameObject.activeSelf);

		card.ResetAllCard ();
		card.ResetAllCardStrength ();
		AtTheDeck (card);
		card.listSymbolStrength.RemoveAt (1);
		// With the symbol list one entry short, this call only has to not throw.
		card.SetCardStrength (1, 8, (EnumData.HistoryDetailDisplayType)2);
	}

	static void AtTheDeck(AduQCardInGame card){
		for (int i=0; i<2; i++) {
			Assert.False (card.listCard [i].activeSelf);
			Assert.Equal (card.cardDeckContainer.localPosition, card.listCard [i].transform.localPosition);
			Assert.Equal (new[] { false, false }, new[] { card.listCardStrength [i].enabled, card.listSymbolStrength [i].enabled });
		}
	}

	[Fact]
	public void DiceRollUntilTheirFaceIsSet(){
		AduQCardInGame card = Play.Scene ().card;
		card.Init ();
		List<Sprite> faces = card.prefabCard.GetComponent<DicePrefab> ().listSpriteDice;
		Image image = card.listCard [0].GetComponent<Image> ();
		card.SetDiceRolling (0);
		Assert.True (card.listCard [0].activeSelf);
		Assert.Equal (card.listCardContainer [0].localPosition, card.listCard [0].transform.localPosition);
		Assert.Same (faces [0], image.sprite);
		TableScene.Run (0.1f);
		// The first face shows at once, and the next one after a single 0.1-second frame, the roll
		// delay.
		Assert.Same (faces [1], image.sprite);
		card.SetDiceImage (0, faces [5]);
		TableScene.Run (0.5f);
		// Setting the face stopped the roll, so five more frames leave it unchanged.
		Assert.Same (faces [5], image.sprite);
	}
}
