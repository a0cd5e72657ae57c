/*
 * While JControlledCar.destmove is set, moves this object, if it is tagged obstacle, toward the
 * object named dest1 at speed units per second and plays its child's animation. On arrival it
 * deactivates itself, clears destmove and reactivates multitouch.controls.
 */
using System.Security.Cryptography;
using UnityEngine;


public class charmoving : MonoBehaviour
{	
	public GameObject dest;
	public GameObject Child1;
	public GameObject Child2;
	int targetpoint;
	public float speed;
	float radius=0.1f;
	public static bool descrowd;
	
	
	// Use this for initialization
	void Start ()
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
   		if(JControlledCar.destmove &&  gameObject.tag=="obstacle")
		{
			dest=GameObject.Find("dest1");
			Debug.Log("Dest is moving");
			Child1.gameObject.animation.Play();
			gameObject.animation.wrapMode=WrapMode.Loop;
			transform.position=Vector3.MoveTowards(transform.position,dest.transform.position,speed*Time.deltaTime);
			// MoveTowards lands exactly on the target, so exact equality detects arrival.
			if(transform.position==dest.transform.position){
				if(gameObject.tag=="obstacle")
				{	
					gameObject.SetActive (false);
					JControlledCar.destmove=false;
					multitouch.controls.gameObject.SetActive(true);
					Debug.Log("Dest reached");
				}
				
				JControlledCar.destmove=false;
				multitouch.controls.gameObject.SetActive(true);
				
				
			}
		}
			
	}
		
}	
