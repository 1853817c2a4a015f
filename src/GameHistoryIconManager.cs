/*
 * Singleton that maps a display type to the sprite at its enum value's index; an index past the
 * list gives null.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameHistoryIconManager : MonoBehaviour {

	public static GameHistoryIconManager Instance;

	public List<Sprite> listSpriteDisplayType = new List<Sprite> ();

	void Awake(){
		Instance = this;
	}

	public Sprite GetSpriteFromDisplayType(EnumData.HistoryDetailDisplayType displayType){
		int index = (int)displayType;
		return index < listSpriteDisplayType.Count ? listSpriteDisplayType [index] : null;
	}
}
