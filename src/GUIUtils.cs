using UnityEngine;

public class GUIUtils {
	/// <summary>
	/// Finds the named GUITexture and scales its authored pixelInset size against a 1280 wide layout, as the screens'
	/// buttoncalculations do: Screen.width * w / 1280 by Screen.width * h / 1280.
	/// </summary>
	public static GUITexture FindAndFit (string name) {
		GUITexture tex = GameObject.Find (name).guiTexture;
		tex.pixelInset = new Rect (0, 0, Screen.width * tex.pixelInset.width / 1280, Screen.width * tex.pixelInset.height / 1280);
		return tex;
	}
}
