/*
 * Singleton that connects to serverHost and serverPort in Start. Each request is written as one
 * line, name then a space then the value, and flushed at once; StandUp(true) sends "StandUp True".
 * A call made before Start has run finds no writer.
 */
using System.IO;
using System.Net.Sockets;
using UnityEngine;

public class QQSocketManager : MonoBehaviour {

	public static QQSocketManager instance;

	[Header("Server")]
	public string serverHost;

	public int serverPort;

	private StreamWriter writer;

	void Awake(){
		instance = this;
	}

	void Start(){
		writer = new StreamWriter (new TcpClient (serverHost, serverPort).GetStream ());
		writer.AutoFlush = true;
	}

	public void StandUp(bool isStandUp){
		SendRequest ("StandUp", isStandUp.ToString ());
	}

	public void RequestExit(bool isExit){
		SendRequest ("RequestExit", isExit.ToString ());
	}

	public void SendChat(string message){
		SendRequest ("Chat", message);
	}

	private void SendRequest(string request, string value){
		writer.WriteLine (request + " " + value);
	}
}
