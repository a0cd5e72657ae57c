/*
 * Spins a wheel texture while the level named in the static levelName streams in, then loads that
 * level one second after streaming reports it is complete. levelName must be set before this scene
 * opens.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	public static string  levelName=string.Empty;
	GUITexture loadTexture;
	public Texture2D wheelTexture;
	private Rect wheelPosition ;
	private Vector2 wheelCenter;
	float angle=10;
	Vector2 deltaPivot = Vector2.zero;
	float min;
	void Start () {
		wheelPosition = new Rect(Screen.width / 2 - Screen.width / 16 , Screen.height/2.5f, Screen.width / 8f, Screen.width / 8f);
		wheelCenter = new Vector2( wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);

	}
	void Update () {		
		angle += 100 * Time.deltaTime;		
		float progress = Application.GetStreamProgressForLevel(levelName);
		if(min<= progress){
			min+=1;	
		}
		
		if(Application.GetStreamProgressForLevel(levelName)==1){
			// This runs on every frame once progress reaches 1, so a new one-second coroutine
			// starts each frame until the level loads.
			StartCoroutine("wait" );
		}
		
		print ("min" + min );
	}

	void OnGUI () {
		Matrix4x4 matrixBackup = GUI.matrix;
		// Rotating the GUI matrix around the wheel's centre turns only the drawn texture.
		// Restoring the matrix afterwards keeps the rotation off any later GUI drawing.
		GUIUtility.RotateAroundPivot(angle,wheelPosition.center);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = matrixBackup;		
	}
	
	IEnumerator wait(){
		yield return new WaitForSeconds (1);
		Application.LoadLevel(levelName);
	}
}
