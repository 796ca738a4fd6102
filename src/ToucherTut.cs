/*
 * Runs the tutorial steps. Step 0 waits until the orbit camera has turned more than 10 degrees
 * from its start in any direction. After that, a touch is passed on only to items whose cualColor
 * matches the step: 1, then 2, then 3. Each accepted tap in steps 1 and 2 moves to the next step,
 * and step 3 accepts color 3 for the rest of the tutorial.
 */
using UnityEngine;

public class ToucherTut : MonoBehaviour
{
	ItemScriptTut pi;
	RaycastHit hit;
	public int cont;
	MouseOrbitC mouseOrbit;
	float xini;
	float yini;
	// Use this for initialization
	void Start ()
	{
		mouseOrbit = gameObject.GetComponent<MouseOrbitC>();
		// The reference angles come from MouseOrbitC's x and y at this moment, and all the later
		// checks compare against them.
		xini = mouseOrbit.x;
		yini = mouseOrbit.y;
	}

	void Update()
	{		
		//si la camara ha girado lo suficiente se activa el siguiente paso
		if (cont == 0) {
			// Only the first limit passed counts, so a diagonal turn past two limits in one frame
			// still leads to step 1.
			if(mouseOrbit.x > xini +10){
				cont++;
			}
			else if(mouseOrbit.y > yini + 10 ){
				cont ++;
			}
			else if(mouseOrbit.x < xini -10){
				cont++;
			}
			else if(mouseOrbit.y < yini -10){
				cont++;
			}
		}
		// Handle native touch events
		if(Input.touchCount > 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
			if (Physics.SphereCast(ray,0.22f,out hit,100))
			{
				if (hit.collider.gameObject.tag == "items") {
					pi = hit.collider.gameObject.GetComponent<ItemScriptTut>();
					switch(cont){
						case 0:
							break;
						case 1:
							if(pi.cualColor == 1){
								pi.OnMouseDown();
								cont++;
							}
							break;
						case 2:
							if(pi.cualColor == 2){
								pi.OnMouseDown();
								cont++;
							}
							break;
						case 3:
							//un movimiento
							if(pi.cualColor == 3){
								pi.OnMouseDown();
							}
							break;
					}//fin switch
				}
			}
		}
	}
}
