/*
 * Moves this object behind the player each physics step and draws an elapsed-time label in OnGUI.
 * FixedUpdate eases relCameraPos toward a fixed offset for view 1 or 2, lerps the transform toward
 * newPos and turns it to face the player. Any other view copies the driver pose that
 * JControlledCar exposes. newPos is chosen at the end of each step, so the movement always follows
 * the previous step's target.
 */
using UnityEngine;
using System.Collections;
using System;

public class smooth : MonoBehaviour
{
    public static bool isnotReset=true;
    //Timer Function
    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;
    int displaySeconds, displayMinutes, countDownSeconds;
    string text;
    public Font myFont;
    public Transform player;
    public Vector3 relCameraPos;

    public float smooth1 = 6.0f;


    private float relCameraPosMag;
    private Vector3 newPos;
    private int camviewvalue;
    private Vector3 camview1;
    private Vector3 driverposition;
    private Quaternion driverot;

    private void Start()
    {
        camviewvalue = 1;
        // The coroutine holds smooth1 at 1.2 for the first 5 seconds, so the opening follow is
        // gentler: with a 0.02 s fixed step, each lerp covers 0.024 of the gap instead of 0.12.
        StartCoroutine(wait(5));
        ResetTimer();
       
    }

    private IEnumerator wait(float sec)
    {
        smooth1 = 1.2f;
        yield return new WaitForSeconds(sec);
        smooth1 = 6.0f;
    }

    void FixedUpdate()
    {
        driverposition = JControlledCar.drivepos;
        driverot = JControlledCar.driverrotation;

        if (camviewvalue == 1)
        {
            camview1 = new Vector3(5, 16, 45);
            relCameraPos = Vector3.Lerp(relCameraPos, camview1, 0.5f * Time.deltaTime);
            transform.position = Vector3.Lerp(transform.position, newPos, smooth1 * Time.deltaTime);
            SmoothLookAt();
        }
        else if (camviewvalue == 2)
        {
            camview1 = new Vector3(5, 32, 45);
            relCameraPos = Vector3.Lerp(relCameraPos, camview1, 0.5f * Time.deltaTime);
            transform.position = Vector3.Lerp(transform.position, newPos, smooth1 * Time.deltaTime);
            SmoothLookAt();
        }
        else
        {
            camview1 = driverposition;
            transform.position = driverposition;
            transform.rotation = driverot;
        }

        Vector3 standardPos = player.position + relCameraPos;
        Vector3 abovePos = player.position + (Vector3.up * relCameraPosMag);

        // Candidate positions run from the offset point standardPos to abovePos above the player, and
        // the first one accepted becomes newPos.
        Vector3[] checkPoints = new Vector3[5];

        checkPoints[0] = standardPos;
        checkPoints[1] = Vector3.Lerp(standardPos, abovePos, 0.25f);
        checkPoints[2] = Vector3.Lerp(standardPos, abovePos, 0.5f);
        checkPoints[3] = Vector3.Lerp(standardPos, abovePos, 0.75f);
        checkPoints[4] = abovePos;

        for (int i = 0; i < checkPoints.Length; i++)
        {
            // ViewingPosCheck accepts every point, so the loop stops at checkPoints[0] and newPos
            // is always standardPos.
            if (ViewingPosCheck(checkPoints[i]))
            {
                break;
            }
        }
    }
    bool ViewingPosCheck(Vector3 checkPos)
    {
        newPos = checkPos;
        return true;
    }
    private void SmoothLookAt()
    {
        Vector3 relPlayerPosition = player.position - transform.position;
        Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
        transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth1 * Time.deltaTime);
    }
    //TIMER FUNCTION
    void OnGUI()
    {
        GUIStyle style = new GUIStyle();
        style.font = myFont;
        style.normal.textColor = Color.white;
        style.fontSize = 20;
        float countNow = Time.time - startTime;
        restSeconds = countDownSeconds - countNow;

        if (restSeconds <= 60 && restSeconds > 60 - Time.deltaTime)
        {
            print("One Minute Left");
        }

        if (restSeconds == 0)
        {


        }

        // countDownSeconds is never assigned, so restSeconds is minus the elapsed time and
        // Math.Abs turns it into a count-up. After 75.4 s, CeilToInt gives -75; -75 % 60 is -15
        // and -75 / 60 is -1, shown as 01:15.
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        displaySeconds = Math.Abs(roundedRestSeconds % 60);
        displayMinutes = Math.Abs(roundedRestSeconds / 60);

        text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
        GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 20, 100f, 50f), text, style);

    }

    /// <summary>
    /// Static, so other scripts can restart the shared clock; the label measures from the Time.time
    /// stored here.
    /// </summary>
    public static void ResetTimer()
    {
        startTime = Time.time;
    }

}
