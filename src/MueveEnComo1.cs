/*
 * Sweeps the finger along x between 1.5 and 4.5 at 0.05 per frame, spinning the items 4 degrees
 * opposite. That is 60 frames, or 240 degrees, per sweep.
 */
using UnityEngine;

public class MueveEnComo1 : MonoBehaviour {

	public GameObject items;
	public GameObject dedo;

	/// <summary>
	/// Starts false, so the first sweep moves right.
	/// </summary>
	private bool reduciendo;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (reduciendo)
		{
			if (dedo.transform.position.x > 1.5)
			{
				items.transform.Rotate(0,4,0);
				Vector3 movimiento = new Vector3(dedo.transform.position.x -0.05f, dedo.transform.position.y ,dedo.transform.position.z) ;
				dedo.transform.position = movimiento;
			}else{
				reduciendo = false;
			}
		}
		
		if (!reduciendo)
		{
			if (dedo.transform.position.x < 4.5)
			{
				items.transform.Rotate(0,-4,0);
				Vector3 movimiento = new Vector3(dedo.transform.position.x +0.05f, dedo.transform.position.y ,dedo.transform.position.z) ;
				dedo.transform.position = movimiento;
			}else{
				reduciendo = true;
			}
		}
	}
}
