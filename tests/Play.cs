using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A fresh table scene with its own game-server stand-in, after its first frame.
public class Play {

	public static GameServer server;

	public static TableScene Scene(bool isBandar = false, bool isLive = false){
		StaticData.selectedZoneData = new AduQGameData { isBandar = isBandar, isLive = isLive };
		StaticData.selectedTableData = new AduQTableData { tableName = "Table 8", blind = 5000, maxBlind = 100000 };
		server = new GameServer (0);
		TableScene scene = TableScene.Build ("127.0.0.1", "127.0.0.1", server.port);
		Engine.Update (0.1f);
		return scene;
	}
}
