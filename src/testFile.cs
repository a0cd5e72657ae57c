using UnityEngine;

/// <summary>
/// Prints a test line to the console every frame.
/// </summary>
public class testFile : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		print ("this is jordan test");
	
	}
}
