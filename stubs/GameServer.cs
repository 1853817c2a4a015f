// Stand-in for the game's server, which is not rebuilt: it listens on a loopback port (0 picks a free one),
// accepts QQSocketManager's connection, prints each request line that it receives and keeps them.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class GameServer {

	public int port;

	private TcpListener listener;

	private BlockingCollection<string> requests = new BlockingCollection<string> ();

	public GameServer(int port){
		listener = new TcpListener (IPAddress.Loopback, port);
		listener.Start ();
		this.port = ((IPEndPoint)listener.LocalEndpoint).Port;
		new Thread (Listen) { IsBackground = true }.Start ();
	}

	// The next request line received, or null where none came within five seconds.
	public string NextRequest(){
		string request;
		return requests.TryTake (out request, 5000) ? request : null;
	}

	private void Listen(){
		while (true) {
			using (StreamReader reader = new StreamReader (listener.AcceptTcpClient ().GetStream ())) {
				for (string line; (line = reader.ReadLine ()) != null;) {
					Console.WriteLine ("server received: " + line);
					requests.Add (line);
				}
			}
		}
	}
}
