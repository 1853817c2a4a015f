/*
 * Drives the table view of a fresh scene and reads what it shows as strings: Flags turns a row of
 * visibility checks into a 0/1 string, Shown and Banners choose the objects to check, and Strip
 * lists the history summaries. The tests cover pots per zone kind and video mode, the countdown
 * run by TableScene.Run, the waiting banners, the seven-entry history strip and the void title.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Winner = EnumData.GameWinnerType;

public class TableTests {

	[Fact]
	public void InitAndVideoShowThePotsOfTheZone(){
		AduQTableInGame table = Play.Scene ().table;
		table.timer.SetActive (true);
		table.titleVoid.enabled = true;
		// Init overrides the timer and void title set just before: a plain zone shows both pots
		// and the deck, with the timer hidden.
		table.Init (250000);
		Assert.Equal (new[] { "250.000", "250.000" }, new[] { table.txtPot.text, table.txtSecondPot.text });
		Assert.Equal ("1110000", Shown (table));
		// Video mode leaves only the second pot; leaving it brings back the plain view, plus the
		// timer when isShowTimer is set.
		table.SetTableVideo (true);
		Assert.Equal ("0100000", Shown (table));
		AduQSystem.instance.isShowTimer = true;
		table.SetTableVideo (false);
		Assert.Equal ("1111000", Shown (table));

		// A live zone shows the same as video mode and a bandar zone drops the second pot; with
		// isShowTimer cleared, leaving video shows only the deck.
		StaticData.selectedZoneData.isLive = true;
		table.Init (0);
		Assert.Equal ("0100000", Shown (table));
		StaticData.selectedZoneData = new AduQGameData { isBandar = true };
		table.Init (0);
		Assert.Equal ("1010000", Shown (table));
		AduQSystem.instance.isShowTimer = false;
		table.SetTableVideo (false);
		Assert.Equal ("0010000", Shown (table));
	}

	// 1 for each one shown: pot, second pot, deck, timer, side timer, waiting, void title
	static string Shown(AduQTableInGame table){
		return Flags (table.pot.activeSelf, table.secondPot.activeSelf, table.cardDeck.activeSelf, table.timer.activeSelf, table.sideTimer.activeSelf, table.waiting.activeSelf, table.titleVoid.enabled);
	}

	/// <summary>
	/// Each flag becomes one character in argument order, e.g. (true, false, true) gives "101".
	/// </summary>
	static string Flags(params bool[] shown){
		return string.Concat (System.Array.ConvertAll (shown, isShown => isShown ? "1" : "0"));
	}

	[Fact]
	public void TimerCountsDownOneASecond(){
		// Each TableScene.Run(1f) lowers both timer texts by one from 5 to 0, and the main text
		// turns red once at or below StaticData.minTimeToJoin.
		AduQTableInGame table = Play.Scene (isLive: true).table;
		table.UpdateTimer (5);
		for (int i=5; i>=0; i--) {
			Assert.Equal (new[] { i.ToString (), i.ToString () }, new[] { table.txtTimer.text, table.txtSideTimer.text });
			Assert.Equal (i <= StaticData.minTimeToJoin ? Color.red : Color.white, table.txtTimer.color);
			TableScene.Run (1f);
		}
		// At 0 both timers stay shown until StopTimer hides them.
		Assert.Equal (new[] { true, true }, new[] { table.timer.activeSelf, table.sideTimer.activeSelf });
		table.StopTimer ();
		Assert.Equal (new[] { false, false }, new[] { table.timer.activeSelf, table.sideTimer.activeSelf });

		// With the video toggle on the timer starts hidden yet still counts: one second gives 4,
		// and after StopTimer two more seconds leave it at 4.
		AduQSystem.instance.videoController.toggleVideo.isOn = true;
		table.UpdateTimer (5);
		Assert.False (table.timer.activeSelf);
		TableScene.Run (1f);
		table.StopTimer ();
		TableScene.Run (2f);
		Assert.Equal ("4", table.txtTimer.text);
	}

	[Fact]
	public void WaitingShowsOneBannerAlone(){
		AduQTableInGame table = Play.Scene ().table;
		// Each ShowWaiting call shows the shared waiting object with only its own banner, hiding
		// the previous one.
		table.ShowWaitingBandar (true);
		Assert.Equal ("11000", Banners (table));
		table.ShowWaitingBet (true);
		Assert.Equal ("10100", Banners (table));
		table.ShowWaitingResult (true);
		Assert.Equal ("10010", Banners (table));
		// Turning the result banner off hides the waiting object too; ShowBet then shows it with
		// the bet text, 50000 formatted as "BET: 50.000".
		table.ShowWaitingResult (false);
		Assert.Equal ("00000", Banners (table));
		table.ShowBet (true, 50000);
		Assert.Equal ("10001", Banners (table));
		Assert.Equal ("BET: 50.000", table.txtBet.text);
	}

	// waiting, bandar, bet, result, bet text
	static string Banners(AduQTableInGame table){
		return Flags (table.waiting.activeSelf, table.waitingBandar.activeSelf, table.waitingBet.activeSelf, table.waitingResult.activeSelf, table.txtBet.gameObject.activeSelf);
	}

	[Fact]
	public void HistoryStripKeepsTheNewestSeven(){
		AduQTableInGame table = Play.Scene ().table;
		// An int summary shows one above its argument: 2 shows 3.
		table.AddHistorySummary (2);
		Assert.Equal ("OnePlayerWin 3", Strip (table));
		table.AddHistorySummary (new HistoryData { winStatus = Winner.NoWinner });
		table.AddHistorySummary (new HistoryData { winStatus = Winner.PlayerWin, totalWinner = 1, winDetail = "4" });
		table.AddHistorySummary (new HistoryData { winStatus = Winner.PlayerWin, totalWinner = 2 });
		StaticData.selectedZoneData.isBandar = true;
		table.AddHistorySummary (0, true);
		table.AddHistorySummary (new HistoryData { winStatus = Winner.PlayerWin });
		table.AddHistorySummary (new HistoryData { winStatus = (Winner)2 });
		table.AddHistorySummary (0);
		// Eight summaries went in, so the oldest, OnePlayerWin 3, is dropped and the rest read
		// newest first. In the bandar zone int 0 shows as DealerWin, 0 with true and a PlayerWin
		// as MultiplePlayerWin, and (Winner)2 as DealerWin; two winners outside bandar show
		// MultiplePlayerWin 1.
		Assert.Equal ("DealerWin 1, DealerWin 1, MultiplePlayerWin 1, MultiplePlayerWin 1, MultiplePlayerWin 1, OnePlayerWin 4, NoWinner 1", Strip (table));
		// Hiding the strip only deactivates it; ClearHistorySummary then removes every summary.
		table.SetVisibilityHistorySummary (false);
		Assert.False (table.history.activeSelf);
		table.ClearHistorySummary ();
		Assert.Equal ("", Strip (table));
	}

	// Each summary of the strip in order: its icon (the placeholder named after its type) and number.
	static string Strip(AduQTableInGame table){
		List<string> items = new List<string> ();
		for (int i=0; i<table.parentHistorySummary.childCount; i++) {
			HistorySummary summary = table.parentHistorySummary.GetChild (i).GetComponent<HistorySummary> ();
			items.Add (summary.imgIcon.sprite.name + " " + summary.txtNumber.text);
		}
		return string.Join (", ", items);
	}

	[Fact]
	public void ShowVoidShowsAndHidesTheTitle(){
		AduQTableInGame table = Play.Scene ().table;
		// ShowVoid with no argument hides the title.
		table.ShowVoid (true);
		Assert.True (table.titleVoid.enabled);
		table.ShowVoid ();
		Assert.False (table.titleVoid.enabled);
	}
}
