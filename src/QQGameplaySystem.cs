/*
 * Singleton that keeps a same-bet flag and hands chat text to the socket manager.
 */
using UnityEngine;

public class QQGameplaySystem : MonoBehaviour {

	public static QQGameplaySystem instance;

	public bool isSameBet;

	void Awake(){
		instance = this;
	}

	public void SendChatToServer(string message){
		QQSocketManager.instance.SendChat (message);
	}
}
