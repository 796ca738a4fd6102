/*
 * Handles a click on a board item and removes its connected group of the same colour. OnMouseDown
 * checks the six neighbours, and any untested one is passed to testea. testea marks a matching
 * neighbour, adds it to the builder's losQueSeBorraran and repeats the search from there, so the
 * whole group is collected depth first. The clicked item is added last, and eliminaLaLista
 * replaces and destroys the group. The tested flags stop revisits until haEliminado clears them.
 */
using UnityEngine;

public class ItemScript2 : MonoBehaviour {

	public int cualColor;
	/// <summary>
	/// Visited mark for the group search. It is set here or in testea, and the builder clears it on
	/// every listed item after a removal.
	/// </summary>
	public bool tested = false;
	private BarraArriba pointerScript;
	RaycastHit hit;
	private GameObject planoIni;
	private CreaPantalla3D2 scriptIni;
	private PointC puntosFlotantes;
	bool solo = true;
	// Use this for initialization
	void Start () {
		planoIni = GameObject.Find("PlanoIniciador");
		scriptIni = planoIni.GetComponent<CreaPantalla3D2>();
		pointerScript = Camera.mainCamera.gameObject.GetComponent<BarraArriba>();
		puntosFlotantes = Camera.mainCamera.gameObject.GetComponent<PointC>();
	}

	public void OnMouseDown(){
		tested = true;
		scriptIni.apantallador();

		// The ray starts inside this item's own collider, which Physics.Raycast does not report,
		// so the hit is the nearest neighbour within 3 units along the item's local axis.
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 3.0f)){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 3.0f)){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 3.0f)){
			curraPrimera();
		}
		// The floor plane carries no ItemScript2, so it is excluded from the downward ray.
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 3.0f) && hit.collider.gameObject.name!="PlanoIniciador"){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 3.0f)){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 3.0f)){
			curraPrimera();
		}
		if(!solo){
			puntosFlotantes.PointPosition = transform.position;
			scriptIni.losQueSeBorraran.Add(this.gameObject);
			scriptIni.eliminaLaLista();
		} else {
			// a lone item is not left marked, so that it joins the next group it touches
			tested = false;
		}
	}

	public void setCualColor(int queColor){
		cualColor = queColor;
	}

	public void setBarraArriba(GameObject pasa){
	}

	public void testea(int compara){
		if(compara == cualColor){
			tested = true;
			scriptIni.losQueSeBorraran.Add(this.gameObject);
			Raycastea();
		}
	}

	void Raycastea(){
		if(tested){
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 3.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 3.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 3.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 3.0f) && hit.collider.gameObject.name!="PlanoIniciador"){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 3.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 3.0f)){
				curraSegunda();
			}
		}
	}


	/// <summary>
	/// Any untested neighbour goes to testea even if its colour differs; the colour comparison
	/// there ends the search for it.
	/// </summary>
	private void curraPrimera(){
		ItemScript2 ScriptDelVecino = hit.collider.gameObject.GetComponent<ItemScript2>();
		if(ScriptDelVecino.cualColor == cualColor){
			solo = false;
		}
		if(!ScriptDelVecino.tested){
			ScriptDelVecino.testea(cualColor);
		}
	}

	private void curraSegunda(){
		ItemScript2 ScriptDelVecino = hit.collider.gameObject.GetComponent<ItemScript2>();
		if(!ScriptDelVecino.tested){
			ScriptDelVecino.testea(cualColor);
		}
	}
}
