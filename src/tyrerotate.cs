using UnityEngine;

public class tyrerotate : MonoBehaviour

{

	GameObject[] tyre;
	// Use this for initialization
	void Start ()
	{

		tyre = GameObject.FindGameObjectsWithTag ("tyre");
	}
	
	// Update is called once per frame
	void Update ()
	{
	

		// Tyres are found once in Start, so tyres tagged later are not spun.
		foreach (GameObject currentTyre in tyre)

		{
			// Tyres spin at 150 degrees per second while tyrestop is true, and stand still
			// otherwise.
			if (wpobstacle.tyrestop)
			{
				currentTyre.transform.Rotate (0, 0, 6 * 25 * Time.deltaTime);
				
				
			}

			else
			{

				currentTyre.transform.Rotate (0, 0, 0);
				
			}
		}
	}

}
