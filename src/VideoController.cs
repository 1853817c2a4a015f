/*
 * Holds only the video toggle, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoController : MonoBehaviour {

	public Toggle toggleVideo;
}
