/*
 * Drives the in-game HUD of a fresh scene from Play.Scene: each test calls HUD methods or button
 * handlers, then checks the shown texts, sprites and active objects. Requests the HUD sends are
 * read back through Play.server.NextRequest as the command followed by its argument.
 */
using UnityEngine.EventSystems;
using Xunit;

public class HudTests {

	[Fact]
	public void StartPingsThisMachineForTheSignal(){
		StaticData.signalStatus = 1;
		AduQHUDInGame hud = Play.Scene ().hud;
		// With signalStatus 1 the scene starts on signal sprite 3.
		Assert.Same (GlobalSystem.instance.listSpriteSignal [3], hud.iconSignal.sprite);
		// Ping 100 still gives level 3 and 101 drops to 2, 301 gives 1, while 501 and the negative
		// -1 both give 0.
		int[] pings = { -1, 100, 101, 301, 501 }, levels = { 0, 3, 2, 1, 0 };
		for (int i=0; i<pings.Length; i++) {
			hud.PingConnectionCallback (pings [i]);
			Assert.Same (GlobalSystem.instance.listSpriteSignal [levels [i]], hud.iconSignal.sprite);
		}
	}

	[Fact]
	public void InitShowsTheTableInfoOfTheZone(){
		AduQHUDInGame hud = Play.Scene ().hud;
		hud.toggleStandUp.isOn = true;
		// The chip text puts dots every three digits, and the table name and blind come from the
		// table data Play.Scene sets. The stand-up toggle ends disabled and off even though it was
		// on.
		hud.Init (1250000);
		Assert.Equal (new[] { "1.250.000", "Table 8", "5.000" }, new[] { hud.txtPlayerChip.text, hud.txtTableID.text, hud.txtTableBlind.text });
		Assert.Equal (new[] { true, false, false, false }, new[] { hud.tableInfo.activeSelf, hud.tableInfoBandar.activeSelf, hud.toggleStandUp.enabled, hud.toggleStandUp.isOn });
		Assert.Same (hud.spriteStandUpDisable, hud.toggleStandUpBackground.sprite);
		// A negative chip count keeps its sign: -5000 shows as "-5.000".
		hud.UpdatePlayerChip (-5000);
		hud.UpdatePeriod ("P-12");
		Assert.Equal (new[] { "-5.000", "P-12" }, new[] { hud.txtPlayerChip.text, hud.txtPeriod.text });

		// In a bandar zone Init shows the bandar panel instead, with min and max blinds taken from
		// blind and maxBlind.
		StaticData.selectedZoneData.isBandar = true;
		hud.Init (500);
		Assert.Equal (new[] { "500", "Table 8", "5.000", "100.000" }, new[] { hud.txtPlayerChip.text, hud.txtTableBandarID.text, hud.txtTableBandarMinBlind.text, hud.txtTableBandarMaxBlind.text });
		Assert.Equal (new[] { false, true }, new[] { hud.tableInfo.activeSelf, hud.tableInfoBandar.activeSelf });
	}

	[Fact]
	public void StandUpSendsItsRequest(){
		AduQHUDInGame hud = Play.Scene ().hud;
		// UpdateStandUp switches the toggle's enabled state together with its normal or disabled
		// background sprite.
		hud.UpdateStandUp (true);
		Assert.True (hud.toggleStandUp.enabled);
		Assert.Same (hud.spriteStandUpNormal, hud.toggleStandUpBackground.sprite);
		hud.toggleStandUp.isOn = true;
		// ToggleStandUp sends the toggle's current isOn value.
		hud.ToggleStandUp ();
		Assert.Equal ("StandUp True", Play.server.NextRequest ());
		hud.UpdateStandUp (false);
		Assert.False (hud.toggleStandUp.enabled);
		Assert.Same (hud.spriteStandUpDisable, hud.toggleStandUpBackground.sprite);
	}

	[Fact]
	public void ChatSendsTheInputToTheServer(){
		AduQHUDInGame hud = Play.Scene ().hud;
		// The chat button starts hidden; invoking its handler opens the input field and gives it
		// the EventSystem focus.
		Assert.False (hud.btnChat.gameObject.activeSelf);
		hud.btnChat.onClick.Invoke ();
		Assert.True (hud.inputFieldChat.gameObject.activeSelf);
		Assert.Same (hud.inputFieldChat.gameObject, EventSystem.current.currentSelectedGameObject);
		hud.inputFieldChat.text = "good luck";
		// InputChat sends the typed text, then clears and hides the field.
		hud.InputChat ();
		Assert.Equal (new[] { "Chat good luck", "" }, new[] { Play.server.NextRequest (), hud.inputFieldChat.text });
		Assert.False (hud.inputFieldChat.gameObject.activeSelf);
		// UpdateChat(true) hides the button and disables the field.
		hud.UpdateChat (true);
		Assert.Equal (new[] { false, false }, new[] { hud.btnChat.gameObject.activeSelf, hud.inputFieldChat.enabled });
	}

	[Fact]
	public void LobbyToggleAsksOrLeaves(){
		AduQHUDInGame hud = Play.Scene ().hud;
		// With the toggle on, ToggleLobby opens the exit pop-up; with it off it sends RequestExit
		// False and the toggle stays off.
		hud.SetToggleLobbyOn ();
		hud.ToggleLobby ();
		Assert.True (AduQSystem.instance.popUpExitTable.activeSelf);
		hud.toggleLobby.isOn = false;
		hud.ToggleLobby ();
		Assert.Equal ("RequestExit False", Play.server.NextRequest ());
		Assert.False (hud.toggleLobby.isOn);
	}

	[Fact]
	public void SameGameTogglesTheSameBet(){
		AduQHUDInGame hud = Play.Scene ().hud;
		// ToggleSameGame copies the state set by SetToggleSameGame into isSameBet, checked for
		// both values.
		foreach (bool isOn in new[] { true, false }) {
			hud.SetToggleSameGame (isOn);
			hud.ToggleSameGame ();
			Assert.Equal (isOn, QQGameplaySystem.instance.isSameBet);
		}
		// Disable and Enable only switch the toggle's game object.
		hud.DisableToggleSameGame ();
		Assert.False (hud.toggleSameGame.gameObject.activeSelf);
		hud.EnableToggleSameGame ();
		Assert.True (hud.toggleSameGame.gameObject.activeSelf);
	}

	[Fact]
	public void ButtonsShowTheirPopUps(){
		TableScene scene = Play.Scene ();
		// The settings and history pop-ups open from the HUD.
		scene.hud.BtnSetting ();
		scene.hud.BtnHistory ();
		Assert.Equal (new[] { true, true }, new[] { AduQSystem.instance.popUpSetting.activeSelf, AduQSystem.instance.popUpHistory.activeSelf });
		AduQSystem.instance.popUpHistory.SetActive (false);
		// The table's detail button reopens the history pop-up after it is closed.
		scene.table.BtnShowHistoryDetail ();
		Assert.True (AduQSystem.instance.popUpHistory.activeSelf);
	}
}
