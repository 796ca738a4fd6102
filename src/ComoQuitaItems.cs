/*
 * Loops a press animation. The finger object moves forward along z until it passes -10.9, and at
 * that point both items are hidden. It then pulls back to -14, where the items and this object
 * return to their start positions and show again. Those start positions are captured once, in
 * Start.
 */
using UnityEngine;

public class ComoQuitaItems : MonoBehaviour {

	public GameObject item1;
	public GameObject item2;
	public GameObject dedo;

	private Vector3 pos1;
	private Vector3 pos2;
	private Vector3 pos3;
	
	public bool reduciendo = true;
	// Use this for initialization
	void Start () {
		pos1 = item1.transform.position;
		pos2 = item2.transform.position;
		pos3 = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (reduciendo)
		{
			if (dedo.transform.position.z < -10.9)
			{
				Vector3 movimiento = new Vector3(dedo.transform.position.x , dedo.transform.position.y ,dedo.transform.position.z + 0.08f) ;
				dedo.transform.position = movimiento;
			}else{
				reduciendo = false;
				item1.active = false;
				item2.active = false;

			}
		}

		// This is a separate if, not an else, so on the frame the flag flips the opposite phase
		// also runs one step.
		if (!reduciendo)
		{

			if (dedo.transform.position.z > -14)
			{
				Vector3 movimiento = new Vector3(dedo.transform.position.x , dedo.transform.position.y ,dedo.transform.position.z - 0.08f) ;
				dedo.transform.position = movimiento;
			}else{
				reduciendo = true;
				item1.transform.position = pos1;
				item2.transform.position = pos2;
				this.transform.position = pos3;
				item1.active = true;
				item2.active = true;
			}
		}
	}
}
