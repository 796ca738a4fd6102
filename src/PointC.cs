/*
 * Shows a floating "+N" label for one second. Show moves PointPosition to its mirror image in
 * height about the "Target" object and converts it to screen coordinates. Update then lowers targY
 * at 100 pixels per second, and OnGUI draws a red label 200 wide, centred on that screen x.
 * BarraArriba2 sets Point before calling Show.
 */
using UnityEngine;
using System.Collections;

public class PointC : MonoBehaviour
{
	//Public
	public float Point;
	public float targY;
	public Vector3 screenPos2;
	public Vector3 PointPosition;
	public GUISkin PointSkin;
	Rect rect1;
	GameObject targetCamera;
	// Use this for initialization
	bool muestra = false;
	void Start ()
	{
		targetCamera = GameObject.Find ("Target");
	}
	
	// Update is called once per frame
	void Update ()
	{
		//while spriPoint true 1 second ascend the floting text
		if (muestra == true) {
			targY -= Time.deltaTime * 100;
		}
	}
	//This function shows the point on the screen
	void OnGUI ()
	{
		if (muestra == true) {
			rect1 = new Rect (screenPos2.x - 100, targY, 200, 40);
			GUI.skin = PointSkin;
			GUI.color = Color.red;
			GUI.Label (rect1, "+" + Point);
		}
	}
	//this on shows the text floting and the time concret
	public void Show ()
	{	
		muestra = true;
		// Reflects the height about the target. For example, with the target at y 2 and the point
		// at y 5, the new y is 2 + (2 - 5) = -1.
		PointPosition = new Vector3 (PointPosition.x, 
			(targetCamera.transform.position.y + 
			((targetCamera.transform.position.y - PointPosition.y))), 
			PointPosition.z);
		screenPos2 = Camera.main.WorldToScreenPoint (PointPosition);
		targY = screenPos2.y;
		// A new Show stops the earlier timer, so every label stays up for a full second.
		StopAllCoroutines ();
		StartCoroutine (NotShow ());
	}
	
	IEnumerator NotShow ()
	{
		yield return new WaitForSeconds (1f);
		muestra = false;
	}
}
