/*
 * Works the same as the other touch handler, but sends hits on "items" objects to ItemScript2. A
 * held touch keeps repeating the call each frame.
 */
using UnityEngine;

public class ToucherRenueva : MonoBehaviour
{
	ItemScript2 pi;
	RaycastHit hit;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void Update()
	{		
		// Handle native touch events
		if(Input.touchCount > 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
			if (Physics.SphereCast(ray,0.22f,out hit,100))
			{
				if (hit.collider.gameObject.tag == "items") {
					pi = hit.collider.gameObject.GetComponent<ItemScript2>();
					pi.OnMouseDown();
				}
			}
		}
	}
}
