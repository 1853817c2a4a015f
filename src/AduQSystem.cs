/*
 * Scene singleton that Awake publishes as instance. It keeps a timer flag and the video
 * controller, and each Show call only activates its pop-up object.
 */
using UnityEngine;

public class AduQSystem : MonoBehaviour {

	public static AduQSystem instance;

	public bool isShowTimer;

	public VideoController videoController;

	[Header("Pop Up")]
	public GameObject popUpExitTable;

	public GameObject popUpSetting;

	public GameObject popUpHistory;

	void Awake(){
		instance = this;
	}

	public void ShowExitTable(){
		popUpExitTable.SetActive (true);
	}

	public void ShowSetting(){
		popUpSetting.SetActive (true);
	}

	public void ShowPopUpHistory(){
		popUpHistory.SetActive (true);
	}
}
