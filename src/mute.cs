using UnityEngine;

/// <summary>
/// The mute button: a tap on its own GUITexture flips the player's mute choice and applies it to the listener.
/// </summary>
public class mute : MonoBehaviour {
	public static bool mute1;

	void OnMouseDown () {
		mute1 = !mute1;
		AudioListener.volume = mute1 ? 0 : 1;
	}
}
