/*
 * Repeatedly moves four items apart and back together. Start records each item's initial position
 * and an offset target: x shifted by 1 and z by 2, with signs that differ per item. Update then
 * eases all four toward one set of positions or the other, and the reduciendo flag selects which.
 * Only item1's x decides when to switch phase. That works because all four use the same Lerp
 * fraction each frame.
 */
using UnityEngine;

public class ControljuntasScript : MonoBehaviour {

	public GameObject item1;
	public GameObject item2;
	public GameObject item3;
	public GameObject item4;

	private Vector3 pos1ini;
	private Vector3 pos2ini;
	private Vector3 pos3ini;
	private Vector3 pos4ini;

	private Vector3 pos1sec;
	private Vector3 pos2sec;
	private Vector3 pos3sec;
	private Vector3 pos4sec;

	/// <summary>
	/// Defaults to false, so the first phase spreads the items toward their offset positions.
	/// </summary>
	private bool reduciendo;


	// Use this for initialization
	void Start () {
		pos1ini = item1.transform.position;
		pos2ini = item2.transform.position;
		pos3ini = item3.transform.position;
		pos4ini = item4.transform.position;

		pos1sec= new Vector3(item1.transform.position.x - 1  , item1.transform.position.y , item1.transform.position.z- 2) ;
		pos2sec= new Vector3(item2.transform.position.x - 1  , item2.transform.position.y , item2.transform.position.z+ 2) ;
		pos3sec= new Vector3(item3.transform.position.x + 1  , item3.transform.position.y , item3.transform.position.z- 2) ;
		pos4sec= new Vector3(item4.transform.position.x + 1  , item4.transform.position.y , item4.transform.position.z+ 2) ;
	}
	
	// Update is called once per frame
	void Update () {

		if (reduciendo)
		{
			// Lerp only approaches its target, so a 0.1 margin ends the phase. For example, if
			// item1 starts at x=0, the inward phase runs until x reaches -0.1.
			if (item1.transform.position.x < pos1ini.x - 0.1f)
			{
				item1.transform.position = Vector3.Lerp(item1.transform.position,pos1ini,5 * Time.deltaTime);
				item2.transform.position = Vector3.Lerp(item2.transform.position,pos2ini,5* Time.deltaTime);
				item3.transform.position = Vector3.Lerp(item3.transform.position,pos3ini,5* Time.deltaTime);
				item4.transform.position = Vector3.Lerp(item4.transform.position,pos4ini,5* Time.deltaTime);
			}else{
				reduciendo = false;
			}
		}
		
		if (!reduciendo)
		{
			// Continuing that example, the offset target is x=-1, so the outward phase stops once
			// x reaches -0.9. It eases at 2 per second, slower than the 5 used inward.
			if (item1.transform.position.x > pos1sec.x + 0.1f)
			{
				item1.transform.position = Vector3.Lerp(item1.transform.position,pos1sec,2 * Time.deltaTime);
				item2.transform.position = Vector3.Lerp(item2.transform.position,pos2sec,2* Time.deltaTime);
				item3.transform.position = Vector3.Lerp(item3.transform.position,pos3sec,2* Time.deltaTime);
				item4.transform.position = Vector3.Lerp(item4.transform.position,pos4sec,2* Time.deltaTime);

			}else{
				reduciendo = true;
			}
		}
	}
}
