/*
 * Singleton published in Awake that holds the signal sprite list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalSystem : MonoBehaviour {

	public static GlobalSystem instance;

	//Signal levels 0 to 3
	public List<Sprite> listSpriteSignal = new List<Sprite> ();

	void Awake(){
		instance = this;
	}
}
