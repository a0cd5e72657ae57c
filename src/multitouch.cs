/*
 * Turns touches, mouse presses and arrow keys into the static accelerate and brake flags that
 * other scripts read. Update clears both flags each frame and then sets them again from current
 * input.
 */
using UnityEngine;

public class multitouch : MonoBehaviour
{

    public static bool accelG, deAccelG, gearG;
    public GUITexture Gbrake, GDrivee;
    private GameObject gearsetup;
    public bool DriveBackwards;
    public bool Drive;

    private int BTouchCount;
    private bool Released;
    public static GameObject controls;

	private void MovementControl(Vector2 position)
    {
if(controls.activeInHierarchy){
        if (GDrivee.GetScreenRect().Contains(position))
        {
            accelG = true;
             
            print("accelaration");
        }

        if (Gbrake.GetScreenRect().Contains(position))
        {
            deAccelG = true;
            print("deaccelaration");
        }
}
	}
    private void Start()
    {
        gearG = false;
        // Screen.width / 12 and the height divisions are integer divisions, so the sizes are
        // rounded down to whole pixels.
        GDrivee.pixelInset = new Rect(15.1f, -23.3f, (Screen.width / 12), Screen.height / 4);
        Gbrake.pixelInset = new Rect(21, -23.3f, (Screen.width / 12), Screen.height / 6);
      
        // The object is found while still active, because GameObject.Find only returns active
        // objects, and then hidden; taps are ignored until something activates it again.
        controls = GameObject.Find("NewPlayareabtns");
        controls.SetActive(false);


    }


    void Update()
    {
        // Touches set a flag on every frame they are held, but the mouse only on the press frame;
        // the arrow keys skip the controls check.
        accelG = false;
        deAccelG = false;
        Input.multiTouchEnabled = true;
        for (int i = 0; i < Input.touchCount; ++i)
        {
            MovementControl(Input.touches[i].position);
        }
        if (Input.GetMouseButtonDown(0))
        {
            MovementControl(Input.mousePosition);
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            accelG = true;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            deAccelG = true;
        }
    }

    void OnMouseDrag()
    {
       
    }

}
