/*
 * Drives the in-game HUD: the player's chip text, a table info panel picked by whether the zone is
 * bandar, a signal icon set from a ping result, chat input, and the toggles for stand-up, lobby
 * and same-game. Table details are read from StaticData, so it must be filled before Init. Toggle
 * and button handlers forward to the AduQSystem, QQSocketManager and QQGameplaySystem singletons.
 * The last signal level is cached in StaticData.signalStatus and reused on the next Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AduQHUDInGame : MonoBehaviour {

	public Text txtPlayerChip;

	[Header("Table Info")]
	public GameObject tableInfo;

	public Text txtTableID;

	public Text txtTableBlind;

	[Header("Table Info Bandar")]
	public GameObject tableInfoBandar;

	public Text txtTableBandarID;

	public Text txtTableBandarMinBlind;

	public Text txtTableBandarMaxBlind;

	public Image iconSignal;

	public Button btnChat;

	public InputField inputFieldChat;

	public Toggle toggleStandUp;

	public Image toggleStandUpBackground;

	public Sprite spriteStandUpDisable;

	public Sprite spriteStandUpNormal;

	public Toggle toggleLobby;

	public Toggle toggleSameGame;

	[Header("TABLE PERIOD")]
	public Text txtPeriod;
	
	/// <summary>
	/// The cached signal level is applied first, so the icon shows the last known quality until the
	/// ping answers.
	/// </summary>
	public void Start(){
		//Get Signal Quality Init
		UpdateSignal (StaticData.signalStatus);
		// The coroutine is owned by this component, so it stops if this HUD object is disabled or
		// destroyed.
		StartCoroutine(CoreAPI.instance.PingConnection (PingConnectionCallback));

		btnChat.onClick.AddListener (BtnChat);
		btnChat.gameObject.SetActive (false);
	}
		
	//PUBLIC METHODS
	public void Init(long chip = 0){
		txtPlayerChip.TextColor (GlobalUtility.ChipFormatConverter (chip), ExtensionMethods.ColorType.White);

		if (!StaticData.selectedZoneData.isBandar) {
			//NON BANDAR GAMES
			txtTableID.TextColor (StaticData.selectedTableData.tableName + "", ExtensionMethods.ColorType.White);
			txtTableBlind.TextColor (GlobalUtility.ChipFormatConverter (StaticData.selectedTableData.blind), ExtensionMethods.ColorType.White);
			tableInfo.SetActive (true);
			tableInfoBandar.SetActive (false);
		} else {
			//BANDAR GAMES
			txtTableBandarID.TextColor (StaticData.selectedTableData.tableName + "", ExtensionMethods.ColorType.White);
			txtTableBandarMinBlind.TextColor (GlobalUtility.ChipFormatConverter (StaticData.selectedTableData.blind), ExtensionMethods.ColorType.White);
			txtTableBandarMaxBlind.TextColor (GlobalUtility.ChipFormatConverter (StaticData.selectedTableData.maxBlind), ExtensionMethods.ColorType.White);
			tableInfo.SetActive (false);
			tableInfoBandar.SetActive (true);
		}

		//Disable StandUp Button
		toggleStandUp.enabled = false;
		toggleStandUp.isOn = false;
		toggleStandUpBackground.sprite = spriteStandUpDisable;
	}


	public void UpdatePlayerChip(long chip){
		txtPlayerChip.TextColor (GlobalUtility.ChipFormatConverter(chip), ExtensionMethods.ColorType.White);
	}

	/// <summary>
	/// level indexes GlobalSystem.instance.listSpriteSignal, which PingConnectionCallback calls
	/// with 0 to 3.
	/// </summary>
	public void UpdateSignal(int level){
		iconSignal.sprite = GlobalSystem.instance.listSpriteSignal [level];
		StaticData.signalStatus = level;
	}

	public void UpdatePeriod(string period){
		txtPeriod.TextColor (period, ExtensionMethods.ColorType.White);
	}

	/// <summary>
	/// -1 means no answer and maps to level 0. Otherwise 0 to 100 gives 3, 101 to 300 gives 2, 301
	/// to 500 gives 1, and above 500 gives 0. For example, a ping of 250 gives level 2.
	/// </summary>
	public void PingConnectionCallback(int ping){
		if (ping == -1) {
			UpdateSignal (0);
			Debug.Log ("Lost Connection");
		} else if (ping < 101)
			UpdateSignal (3);
		else if (ping < 301)
			UpdateSignal (2);
		else if (ping < 501)
			UpdateSignal (1);
		else
			UpdateSignal (0);
	}

	public void UpdateStandUp(bool isPlayer){
		if (isPlayer) {
			toggleStandUp.enabled = true;
			toggleStandUpBackground.sprite = spriteStandUpNormal;
		} else {
			toggleStandUp.enabled = false;
			toggleStandUpBackground.sprite = spriteStandUpDisable;
		}
	}

	public void UpdateChat(bool isPlayer){
		// The argument is overwritten, so the else branch runs every time: the chat button is
		// hidden and the input is disabled whatever the caller passes.
		isPlayer = false;
		if (isPlayer) {
			btnChat.gameObject.SetActive (true);
			inputFieldChat.enabled = true;
		} else {
			btnChat.gameObject.SetActive (false);
			inputFieldChat.enabled = false;
		}
	}

	/// <summary>
	/// After the text is sent, the field is cleared and hidden; BtnChat shows it again.
	/// </summary>
	public void InputChat(){
		QQGameplaySystem.instance.SendChatToServer (inputFieldChat.text);
		inputFieldChat.text = string.Empty;
		inputFieldChat.gameObject.SetActive (false);
	}
		
	//SCENE LISTENER FOR STANDUP
	public void ToggleStandUp(){
		// The toggle's current state is sent as is, so turning it off sends false.
		QQSocketManager.instance.StandUp (toggleStandUp.isOn);
	}

	public void SetToggleStandUpOff(){
		toggleStandUp.isOn = false;
	}

	/// <summary>
	/// Turning the toggle on opens the exit confirmation. Turning it off sends RequestExit(false)
	/// and forces the toggle back off.
	/// </summary>
	public void ToggleLobby(){
		if (toggleLobby.isOn) 
			AduQSystem.instance.ShowExitTable ();
		else {
			QQSocketManager.instance.RequestExit (false);
			SetToggleLobbyOff ();
		}
	}

	public void SetToggleLobbyOff(){
		toggleLobby.isOn = false;
	}

	public void SetToggleLobbyOn(){
		toggleLobby.isOn = true;
	}

	public void DisableToggleSameGame(){
		toggleSameGame.gameObject.SetActive (false);
	}

	public void EnableToggleSameGame(){
		toggleSameGame.gameObject.SetActive (true);
	}

	public void SetToggleSameGame(bool isOn){
		toggleSameGame.isOn = isOn;
	}

	/// <summary>
	/// isSameBet on QQGameplaySystem mirrors the toggle's state.
	/// </summary>
	public void ToggleSameGame(){
		if (toggleSameGame.isOn) {
			QQGameplaySystem.instance.isSameBet = true;
			Debug.Log ("Same Game is Set to On");
		} else {
			QQGameplaySystem.instance.isSameBet = false;
			Debug.Log ("Same Game is Set to Off");
		}
	}

	public void BtnSetting(){
		AduQSystem.instance.ShowSetting ();
	}

	public void BtnChat(){
		inputFieldChat.gameObject.SetActive (true);
		// The field is selected so that keyboard input goes to it at once.
		EventSystem.current.SetSelectedGameObject(inputFieldChat.gameObject, null);
	}

	public void BtnHistory(){
		AduQSystem.instance.ShowPopUpHistory ();
	}

}
