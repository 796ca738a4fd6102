/*
 * While a finger is down, each frame casts a 0.22-radius sphere up to 100 units from the first
 * touch. It forwards a hit on an object tagged "items" to that object's ItemScriptOCL, so a held
 * touch fires again every frame.
 */
using UnityEngine;

public class Toucher : MonoBehaviour
{
	ItemScriptOCL pi;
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
					pi = hit.collider.gameObject.GetComponent<ItemScriptOCL>();
					pi.OnMouseDown();
				}
			}
		}
	}
}
