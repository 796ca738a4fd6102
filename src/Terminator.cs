/*
 * Quits the application on any frame while Escape is held.
 */
using UnityEngine;

public class Terminator : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();	
		}
	}

	
}
