/*
 * On each mouse press, checks whether the press lands inside the GUITexture of the object named
 * brake. If it does, it sets Loading.levelName to TruckSelection and opens the Loading scene,
 * which then loads that level.
 */
using UnityEngine;
using SimpleJSON;

public class gear : MonoBehaviour {
    GUITexture playBt;

	// Use this for initialization
	void Start () {
        playBt = GameObject.Find ("brake").guiTexture;
       
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			MovementControl (Input.mousePosition);
		}
	}

    void MovementControl(Vector2 position) {
    
        if (playBt.GetScreenRect().Contains(position)) {         
            Loading.levelName="TruckSelection";
            Application.LoadLevel("Loading");
        }
    }
    public static bool mute1;
   
}
