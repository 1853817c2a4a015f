/*
 * Runs the table centre: the pot labels, a per-second countdown, the waiting banners, the bet
 * label, a void title and a strip of recent round results. The flags isLive and isBandar on
 * StaticData.selectedZoneData decide which pots and the deck are shown, and the video toggle hides
 * them again. UpdateTimer restarts the TimerCountdown coroutine each time it is called. The two
 * AddHistorySummary overloads share a first-in-first-out list capped at historySummaryLimit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class AduQTableInGame : MonoBehaviour {

	public static AduQTableInGame instance;

	public GameObject pot;

	public GameObject secondPot;

	public Text txtPot;

	public Text txtSecondPot;

	[Header("Timer")]
	public GameObject timer;

	public Text txtTimer;

	[Header("Side Timer")]
	public GameObject sideTimer;

	public Text txtSideTimer;

	[Header("Waiting")]
	public GameObject waiting;

	public GameObject waitingBandar;

	public GameObject waitingBet;

	public GameObject waitingResult;

	public Text txtBet;

	public GameObject cardDeck;

	[Header("History Summary")]
	public GameObject history;

	public GameObject prefabHistorySummary;

	public Transform parentHistorySummary;

	[Header("VOID")]
	public Image titleVoid;

	/// <summary>
	/// The starting second for TimerCountdown; UpdateTimer sets it.
	/// </summary>
	private int timeCountdown;

	/// <summary>
	/// Held oldest first; index 0 is the next one evicted.
	/// </summary>
	private List<HistorySummary> listHistorySummary = new List<HistorySummary>();

	/// <summary>
	/// When the strip reaches this many items, the oldest is destroyed before a new one is added.
	/// </summary>
	private int historySummaryLimit = 7;

	/// <summary>
	/// The wait in seconds between countdown ticks.
	/// </summary>
	private float timeDelay = 1f;
	
	/// <summary>
	/// Both pot labels get the same value; SetDefault then hides the timers, the waiting banners
	/// and the void title.
	/// </summary>
	public void Init(int pot){
		//Default Value
		txtPot.TextColor (GlobalUtility.ChipFormatConverter (pot), ExtensionMethods.ColorType.White);
		txtSecondPot.TextColor (GlobalUtility.ChipFormatConverter (pot), ExtensionMethods.ColorType.White);
		SetDefault ();
	}

	private void SetDefault(){
		//Default Settings
		sideTimer.SetActive (false);
		timer.SetActive (false);
		waiting.SetActive (false);

		//Hide Pot for Live & Bandar
		if (!StaticData.selectedZoneData.isLive) {
			pot.SetActive (true);
			cardDeck.SetActive (true);
		} else {
			pot.SetActive (false);
			cardDeck.SetActive (false);
		}

		//Hide Pot for Non-Bandar
		if (!StaticData.selectedZoneData.isBandar) {
			secondPot.SetActive (true);
		} else {
			secondPot.SetActive (false);
		}
		ShowVoid ();
	}

	/// <summary>
	/// Turning video on leaves secondPot as it is. Turning it off restores the pots from isBandar
	/// alone, not isLive, and restores the timer from AduQSystem's isShowTimer.
	/// </summary>
	public void SetTableVideo(bool isVideoOn){
		if (isVideoOn) {
			pot.SetActive (false);
			cardDeck.SetActive (false);
			timer.SetActive (false);
		} else {
			//Hide Pot for Non-Bandar
			if (!StaticData.selectedZoneData.isBandar) {
				secondPot.SetActive (true);
				pot.SetActive (true);
			} else {
				secondPot.SetActive (false);
				pot.SetActive (false);
			}
			cardDeck.SetActive (true);
			if (AduQSystem.instance.isShowTimer) {
				timer.SetActive (true);
			} else {
				timer.SetActive (false);
			}
		}
	}

	//PUBLIC METHODS

	public void UpdatePot(int pot){
		txtPot.TextColor (GlobalUtility.ChipFormatConverter (pot), ExtensionMethods.ColorType.White);
		txtSecondPot.TextColor (GlobalUtility.ChipFormatConverter (pot), ExtensionMethods.ColorType.White);
	}

	public void UpdateTimer(int t){
		timeCountdown = t;
		// The main timer stays hidden while the video toggle is on. The side timer is only
		// switched on, in live zones, and is never hidden here.
		if (AduQSystem.instance.videoController.toggleVideo.isOn) {
			timer.SetActive (false);
		} else {
			timer.SetActive (true);
		}
		
		if (StaticData.selectedZoneData.isLive)
			sideTimer.SetActive (true);

		// StopCoroutine with a name stops coroutines started by that same name, which is how this
		// one is started. That ends the old countdown before a new one starts, so two loops never
		// write txtTimer at once.
		StopCoroutine ("TimerCountdown");
		StartCoroutine ("TimerCountdown");
	}

	public void StopTimer(){
		timer.SetActive (false);
		sideTimer.SetActive (false);
		StopCoroutine ("TimerCountdown");
	}

	IEnumerator TimerCountdown(){
		// The loop counts down to 0 inclusive. For t = 10 it shows 11 values, one per second.
		// Values at or below StaticData.minTimeToJoin (3 by default) turn red: 3, 2, 1 and 0.
		for (int i=timeCountdown; i>=0; i--) {
			ExtensionMethods.ColorType color = ExtensionMethods.ColorType.White;
			if (i <= StaticData.minTimeToJoin) {
				color = ExtensionMethods.ColorType.Red;
			}
			txtTimer.TextColor (i.ToString (), color);
			if (StaticData.selectedZoneData.isLive) {
				txtSideTimer.TextColor (i.ToString (), color);
			}
			yield return new WaitForSeconds (timeDelay);
		}
	}

	/// <summary>
	/// Each Show method turns on its own banner and turns off the other banners and the bet label;
	/// the waiting parent follows isWaiting.
	/// </summary>
	public void ShowWaitingBandar(bool isWaiting){
		waitingBandar.SetActive (isWaiting);
		waitingBet.SetActive (false);
		waitingResult.SetActive (false);
		txtBet.gameObject.SetActive (false);
		waiting.SetActive (isWaiting);
	}

	public void ShowWaitingBet(bool isWaiting){
		waitingBet.SetActive (isWaiting);
		waitingBandar.SetActive (false);
		waitingResult.SetActive (false);
		txtBet.gameObject.SetActive (false);
		waiting.SetActive (isWaiting);
	}

	public void ShowWaitingResult(bool isWaiting){
		waitingResult.SetActive (isWaiting);
		waitingBandar.SetActive (false);
		waitingBet.SetActive (false);
		txtBet.gameObject.SetActive (false);
		waiting.SetActive (isWaiting);
	}

	/// <summary>
	/// Hides the bandar and bet banners but leaves waitingResult as it was. The bet label is
	/// activated whatever isShow says, yet it only appears if its waiting parent is shown.
	/// </summary>
	public void ShowBet(bool isShow, long bet){
		waitingBandar.SetActive (false);
		waitingBet.SetActive (false);
		txtBet.TextColor ("BET: "+GlobalUtility.ChipFormatConverter (bet), ExtensionMethods.ColorType.White);
		txtBet.gameObject.SetActive (true);
		waiting.SetActive (isShow);
	}

	public void ClearHistorySummary(){
		// Removes from the front until the list is empty, destroying each item's GameObject.
		while (listHistorySummary.Count > 0) {
			Destroy(listHistorySummary [0].gameObject);
			listHistorySummary.RemoveAt (0);
		}
	}

	public void AddHistorySummary(HistoryData data){
		// Example: with 7 items, adding an 8th destroys the oldest, so the count goes 7, then 6,
		// then back to 7.
		if (listHistorySummary.Count >= historySummaryLimit) {
			Destroy(listHistorySummary[0].gameObject);
			listHistorySummary.RemoveAt (0);
		}

		GameObject itemSummary = Instantiate (prefabHistorySummary);
		itemSummary.transform.ResetTransform (parentHistorySummary);
		// The newest item is placed first among its siblings, so the strip shows it first while
		// the list keeps it last.
		itemSummary.transform.SetAsFirstSibling ();

		// NoWinner wins over every zone type. In bandar zones, PlayerWin maps to MultiplePlayerWin
		// and anything else to DealerWin. In other zones, more than one winner maps to
		// MultiplePlayerWin. Otherwise winDetail is parsed as the winning seat number, and
		// int.Parse throws FormatException if it is not numeric.
		if (data.winStatus == EnumData.GameWinnerType.NoWinner)
			itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.NoWinner, 1);
		else {
			if (StaticData.selectedZoneData.isBandar) {
				if (data.winStatus == EnumData.GameWinnerType.PlayerWin) {
					itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.MultiplePlayerWin, 1);
				} else {
					itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.DealerWin, 1);
				}
			} else if(data.totalWinner > 1){
				itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.MultiplePlayerWin, 1);
			} else {
				itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.OnePlayerWin, int.Parse (data.winDetail));
			}
		}
		listHistorySummary.Add (itemSummary.GetComponent<HistorySummary> ());
	}

	/// <summary>
	/// winnerSeatIndex is zero-based and is shown one-based, so seat 0 is shown as 1; in bandar
	/// zones it is ignored and the flag picks the type.
	/// </summary>
	public void AddHistorySummary(int winnerSeatIndex, bool isBandarMultipleWinner = false){
		if (listHistorySummary.Count >= historySummaryLimit) {
			Destroy(listHistorySummary[0].gameObject);
			listHistorySummary.RemoveAt (0);
		}

		GameObject itemSummary = Instantiate (prefabHistorySummary);
		itemSummary.transform.ResetTransform (parentHistorySummary);
		itemSummary.transform.SetAsFirstSibling ();
			
		if (StaticData.selectedZoneData.isBandar) {
			if (isBandarMultipleWinner)
				itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.MultiplePlayerWin, 1);
			else
				itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.DealerWin, 1);
		} else
			itemSummary.GetComponent<HistorySummary> ().SetHistory (EnumData.HistorySummaryType.OnePlayerWin, winnerSeatIndex+1);

		listHistorySummary.Add (itemSummary.GetComponent<HistorySummary> ());
	}

	public void SetVisibilityHistorySummary(bool isShow){
		history.SetActive (isShow);
	}

	/// <summary>
	/// Called with no argument, this hides the void title.
	/// </summary>
	public void ShowVoid(bool isShow = false){
		titleVoid.enabled = isShow;
	}

	//BUTTON
	public void BtnShowHistoryDetail(){
		AduQSystem.instance.ShowPopUpHistory ();
	}
}
