/*
 * Each frame, checks every Rigidbody in the scene. If any of them is awake, apantalla is shown;
 * otherwise it is hidden.
 */
using UnityEngine;

public class ControlDormidos : MonoBehaviour
{
	public GameObject apantalla;
	public bool dormido = true;
	
	// Update is called once per frame
	void Update ()
	{
		// Reset every frame, so the object hides as soon as all bodies have fallen asleep.
		dormido = true;
		Rigidbody[] todosLosRigidbodys=FindObjectsOfType(typeof(Rigidbody)) as Rigidbody[];
		foreach (Rigidbody elDelTurno in todosLosRigidbodys) {
			if(!elDelTurno.IsSleeping()){
				dormido = false;
				print("La cosa esta despierta");
				break;
			}
		}
		if(!dormido){
			apantalla.active = true;
		} else {
			apantalla.active = false;
		}
	}
}
