/*
 * Shows one history entry as the sprite at the summary type's index, which throws past the list's
 * end, plus the number in white.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HistorySummary : MonoBehaviour {

	public List<Sprite> listSpriteSummaryType = new List<Sprite> ();

	public Image imgIcon;

	public Text txtNumber;

	public void SetHistory(EnumData.HistorySummaryType type, int number){
		imgIcon.sprite = listSpriteSummaryType [(int)type];
		txtNumber.TextColor (number.ToString (), ExtensionMethods.ColorType.White);
	}
}
