/*
 * Builds on the engine the object tree that the table scripts expect: the system singletons, the
 * HUD, the table and the card area. Prefabs are kept under an inactive parent. Public fields left
 * null are filled by reflection with named children or placeholder sprites. Run advances the
 * engine in 0.1-second frames.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// The table scene as Unity would load it, built on the stand-in engine; art is blank placeholder sprites.
public class TableScene {

	public AduQHUDInGame hud;

	public AduQTableInGame table;

	public AduQCardInGame card;

	public static TableScene Build(string pingAddress, string serverHost, int serverPort){
		// Clearing first lets each build start from an empty scene with no earlier objects or
		// coroutines.
		Engine.Clear ();
		TableScene scene = new TableScene ();
		GameObject prefabs = new GameObject ("Prefabs");
		// Prefabs hang under this inactive object, so their behaviours get no Start or Update.
		prefabs.SetActive (false);

		GameObject system = new GameObject ("System");
		GlobalSystem globalSystem = system.AddComponent<GlobalSystem> ();
		for (int i=0; i<4; i++)
			globalSystem.listSpriteSignal.Add (Placeholder ("signal " + i));
		system.AddComponent<GameHistoryIconManager> ().listSpriteDisplayType.Add (Placeholder ("point"));
		system.AddComponent<CoreAPI> ().pingAddress = pingAddress;
		QQSocketManager socketManager = system.AddComponent<QQSocketManager> ();
		socketManager.serverHost = serverHost;
		socketManager.serverPort = serverPort;
		system.AddComponent<QQGameplaySystem> ();
		AduQSystem aduqSystem = Fill (system.AddComponent<AduQSystem> ());
		// Fill has just created these pop-ups as children; they stay hidden until a Show call.
		foreach (GameObject popUp in new[] { aduqSystem.popUpExitTable, aduqSystem.popUpSetting, aduqSystem.popUpHistory })
			popUp.SetActive (false);
		new GameObject ("EventSystem").AddComponent<EventSystem> ();

		scene.hud = Fill (new GameObject ("HUD").AddComponent<AduQHUDInGame> ());
		scene.hud.inputFieldChat.gameObject.SetActive (false);

		AduQTableInGame table = new GameObject ("Table").AddComponent<AduQTableInGame> ();
		scene.table = table;
		// Set before Fill(table), so Fill, which skips non-null fields, keeps this prefab.
		table.prefabHistorySummary = new GameObject ("HistorySummary");
		table.prefabHistorySummary.transform.SetParent (prefabs.transform);
		HistorySummary summary = Fill (table.prefabHistorySummary.AddComponent<HistorySummary> ());
		// One sprite per enum name in declaration order, so index (int)type finds its sprite.
		foreach (string type in System.Enum.GetNames (typeof (EnumData.HistorySummaryType)))
			summary.listSpriteSummaryType.Add (Placeholder (type));
		Fill (table);

		AduQCardInGame card = new GameObject ("Cards").AddComponent<AduQCardInGame> ();
		scene.card = card;
		card.prefabCard = new GameObject ("Card");
		card.prefabCard.transform.SetParent (prefabs.transform);
		card.prefabCard.AddComponent<Image> ();
		card.prefabCard.AddComponent<AnimGiveCard> ();
		DicePrefab dice = card.prefabCard.AddComponent<DicePrefab> ();
		for (int i=1; i<=6; i++)
			dice.listSpriteDice.Add (Placeholder ("dice " + i));
		Fill (card);
		card.cardDeckContainer.localPosition = new Vector3 (0f, 200f, 0f);
		for (int i=0; i<StaticData.cardCount; i++) {
			card.listCardContainer.Add (Child ("cardContainer" + i, card).transform);
			// Containers sit 100 apart, index 0 at x -50 and index 1 at x 50, both at y -100,
			// below the deck at y 200.
			card.listCardContainer [i].localPosition = new Vector3 (i * 100f - 50f, -100f, 0f);
			card.listCardStrength.Add (Child ("txtCardStrength" + i, card).AddComponent<Text> ());
			card.listSymbolStrength.Add (Child ("imgSymbolStrength" + i, card).AddComponent<Image> ());
		}
		return scene;
	}

	public static void Run(float seconds){
		// Frames are seconds times ten, rounded half to even: 0.3 gives 3 frames, 0.25 gives 2.
		for (int i=0; i<System.Math.Round (seconds * 10f); i++)
			Engine.Update (0.1f);
	}

	public static Sprite Placeholder(string name){
		return new Sprite { name = name };
	}

	// Fills each UnityEngine field that the scene leaves empty with a new child named after the field.
	static T Fill<T>(T behaviour) where T : MonoBehaviour {
		// Only public instance fields count; lists, strings and fields of other types are left as
		// they are.
		foreach (FieldInfo field in behaviour.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (field.GetValue (behaviour) != null)
				continue;
			if (field.FieldType == typeof (Sprite))
				field.SetValue (behaviour, Placeholder (field.Name));
			else if (field.FieldType == typeof (GameObject))
				field.SetValue (behaviour, Child (field.Name, behaviour));
			else if (typeof (Component).IsAssignableFrom (field.FieldType)) {
				GameObject child = Child (field.Name, behaviour);
				// A new GameObject already owns a Transform, so a Transform field reuses it. Other
				// component types are added, which runs their Awake before their own fields are
				// filled below.
				Component part = field.FieldType == typeof (Transform) ? child.transform : child.AddComponent (field.FieldType);
				field.SetValue (behaviour, part);
				if (part is MonoBehaviour)
					Fill ((MonoBehaviour)part);
			}
		}
		return behaviour;
	}

	static GameObject Child(string name, Component parent){
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}
}
