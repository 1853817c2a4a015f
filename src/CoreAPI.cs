/*
 * PingConnection must run as a coroutine. Each loop waits up to pingTimeout for a reply, reports
 * its time or -1, then sleeps for pingInterval seconds.
 */
using System;
using System.Collections;
using UnityEngine;

public class CoreAPI : MonoBehaviour {

	public static CoreAPI instance;

	[Header("Ping")]
	public string pingAddress;

	public float pingTimeout = 2f;

	public float pingInterval = 5f;

	void Awake(){
		instance = this;
	}

	public IEnumerator PingConnection(Action<int> callback){
		while (true) {
			Ping ping = new Ping (pingAddress);
			float timeStart = Time.time;
			while (!ping.isDone && Time.time - timeStart < pingTimeout)
				yield return null;
			callback (ping.isDone ? ping.time : -1);
			yield return new WaitForSeconds (pingInterval);
		}
	}
}
