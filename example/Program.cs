/*
 * Drives the table scene by hand. It starts a loopback server, sets the selected zone and table,
 * and builds the scene. It then calls the HUD, table and card scripts step by step, moving engine
 * frames between the steps and printing the object tree after each one. After the stand-up and
 * chat steps it waits for the server's next received line before printing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The start: the engine's part for the table scene, then a short round through the scripts' public calls.
public class Program {

	public static void Main(){
		GameServer server = new GameServer (0);
		StaticData.selectedZoneData = new AduQGameData ();
		StaticData.selectedTableData = new AduQTableData { tableName = "Table 8", blind = 5000, maxBlind = 100000 };
		// Ping and server both go to loopback. The port is the one the server actually bound,
		// because port 0 asked for any free one.
		TableScene scene = TableScene.Build ("127.0.0.1", "127.0.0.1", server.port);
		AduQHUDInGame hud = scene.hud;
		AduQTableInGame table = scene.table;
		AduQCardInGame card = scene.card;

		// This first frame runs Start on each active behaviour, which opens QQSocketManager's
		// connection, so the server must already be listening.
		Engine.Update (0.1f);
		Show ("Start: the ping of this machine sets the signal icon", hud.iconSignal);

		hud.Init (1250000);
		table.Init (0);
		card.Init ();
		Show ("Init", hud, table, card);

		table.UpdateTimer (5);
		for (int i=0; i<3; i++) {
			Show ("Countdown", table.txtTimer);
			// One second is ten frames of 0.1 s, so the timer prints at 0, 1, 2 and 3 seconds.
			TableScene.Run (1f);
		}
		Show ("Countdown", table.txtTimer);

		card.SetCardWithAnim (0, TableScene.Placeholder ("card 7 hearts"));
		card.SetCardWithAnim (1, TableScene.Placeholder ("card 2 spades"));
		TableScene.Run (0.5f);
		Show ("Two cards dealt", card.cardParent);

		card.SetCardStrength (0, 9);
		Show ("Card strength", card.listCardStrength [0]);

		table.UpdatePot (250000);
		Show ("Pot", table.txtPot, table.txtSecondPot);

		table.ShowBet (true, 50000);
		Show ("Bet", table.waiting, table.txtBet);

		table.AddHistorySummary (new HistoryData { winStatus = EnumData.GameWinnerType.PlayerWin, totalWinner = 1, winDetail = "3" });
		Show ("History", table.parentHistorySummary);

		hud.UpdateStandUp (true);
		hud.toggleStandUp.isOn = true;
		hud.ToggleStandUp ();
		// Blocks for up to five seconds for a received line, which keeps the server's print ahead
		// of this step's tree.
		server.NextRequest ();
		Show ("Stand up", hud.toggleStandUpBackground);

		hud.BtnChat ();
		hud.inputFieldChat.text = "good luck";
		hud.InputChat ();
		server.NextRequest ();
		Show ("Chat sent", hud.inputFieldChat);

		hud.toggleLobby.isOn = true;
		hud.ToggleLobby ();
		Show ("Lobby", AduQSystem.instance.popUpExitTable);
	}

	/// <summary>
	/// Each part must be a GameObject or a Component; anything else fails the cast.
	/// </summary>
	static void Show(string step, params object[] parts){
		Console.WriteLine ("== " + step);
		foreach (object part in parts)
			Print (part is GameObject ? ((GameObject)part).transform : ((Component)part).transform, "  ");
	}

	// One line an object: visible or hidden, position, text with its colour, sprite; then its children.
	static void Print(Transform transform, string indent){
		GameObject gameObject = transform.gameObject;
		Text text = gameObject.GetComponent<Text> ();
		Image image = gameObject.GetComponent<Image> ();
		string line = indent + gameObject.name + (gameObject.activeSelf ? "" : " (hidden)") + " at " + transform.localPosition;
		if (text != null)
			line += (text.enabled ? " \"" : " (off) \"") + text.text + "\" " + text.color;
		if (image != null)
			line += (image.enabled ? " [" : " (off) [") + (image.sprite == null ? "" : image.sprite.name) + "]";
		Console.WriteLine (line);
		if (gameObject.activeSelf)
			for (int i=0; i<transform.childCount; i++)
				Print (transform.GetChild (i), indent + "  ");
	}
}
