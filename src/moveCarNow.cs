/*
 * Clears seven static start flags when started. When an object named COLLIDER enters this trigger,
 * it sets the flag that matches the trigger's name and deactivates the trigger, so each trigger
 * fires only once. Because the flags are static, every instance's Start clears all of them.
 */
using UnityEngine;

public class moveCarNow : MonoBehaviour {
	public static bool startnow1;
	public static bool startnow2;
	public static bool startnow3;
	public static bool startnow4;
	public static bool startnow5;
	public static bool startnow6;
	public static bool startnow10;

	// Use this for initialization
	void Start () {
	startnow1=false;
	startnow2=false;
	startnow3=false;
	startnow4=false;
	startnow5=false;
	startnow6=false;
	startnow10=false;
	}

	
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		// Logs the name of every object that enters, including ones that match no branch.
		print ("truck name"+col.gameObject.name);
				// Names are matched exactly. With any other entering object or trigger name, the
				// trigger stays active and sets nothing.
				if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger1")
					{
						// trigger1 only deactivates itself and has no flag of its own in this
						// class.
						gameObject.SetActive(false);
				}
					else
						if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger2")
					{
						startnow2=true;
						gameObject.SetActive(false);
						}

						else
						if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger3")
					{
						startnow3=true;
						gameObject.SetActive(false);
						
						}
						else
						if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger4")
					{
						startnow4=true;
						gameObject.SetActive(false);
					
						}
						else
						if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger5")
					{
						startnow5=true;
						gameObject.SetActive(false);
						
						}
						else
						if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger6") 
					{
						startnow6=true;
						gameObject.SetActive(false);
						}else if(col.gameObject.name=="COLLIDER" && gameObject.name=="trigger10") 
					{
						startnow10=true;
						gameObject.SetActive(false);
						Debug.Log("hiiii");
						
					
				}


	}
}
