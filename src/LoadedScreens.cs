/*
 * Shared static screen name for Escape handlers; object survives scene loads.
 */
using UnityEngine;

public class LoadedScreens : MonoBehaviour {

	public static string LoadingScreenName		= null;


	void Start () {
		DontDestroyOnLoad(this.gameObject);
	}
}
