/*
 * Handles a click on a board item built by CreaPantalla3DOCL and removes its connected group of
 * the same colour. A click marks the item and checks its six neighbours within 1 unit. If any
 * shares its colour, testea collects the whole connected same-coloured group into
 * losQueSeBorraran. The item then appends itself and asks the builder to remove the list. A lone
 * item leaves the board unchanged.
 */
using UnityEngine;

public class ItemScriptOCL : MonoBehaviour {
	
	public int cualColor;
	public bool tested = false;
	private GameObject planoIni;
	private CreaPantalla3DOCL ScriptPlano;
	public GameObject pointer;
	private BarraArriba2 pointerScript;
	RaycastHit hit;
	private PointC puntosFlotantes;
	bool solo = true;

	// Use this for initialization
	void Start () {
		planoIni = GameObject.Find("PlanoIniciador");
		ScriptPlano = planoIni.GetComponent<CreaPantalla3DOCL>();
		pointer = Camera.main.gameObject;
		pointerScript = pointer.GetComponent<BarraArriba2>();
		puntosFlotantes = pointer.GetComponent<PointC>();
	}

	public void OnMouseDown(){
		tested = true;
		rigidbody.WakeUp();
		ScriptPlano.apantallador();

		// With a 1 unit reach, only a collider within 1 unit of this item's centre is found. The
		// ray starts inside this item's own collider, which Raycast does not report.
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1.0f)){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 1.0f)){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 1.0f)){
			curraPrimera();
		}
		// The floor plane has no ItemScriptOCL, so the downward ray skips it.
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 1.0f) && hit.collider.gameObject.name!="PlanoIniciador"){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 1.0f)){
			curraPrimera();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 1.0f)){
			curraPrimera();
		}
		if(!solo){
			puntosFlotantes.PointPosition = transform.position;
			ScriptPlano.losQueSeBorraran.Add(this.gameObject);
			ScriptPlano.eliminaLaLista();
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

	/// <summary>
	/// Adds this item only when compara equals its colour. Because it marks itself tested before
	/// spreading, two neighbours that reach it by different paths add it only once.
	/// </summary>
	public void testea(int compara){
		if(compara == cualColor){
			tested = true;
			ScriptPlano.losQueSeBorraran.Add(this.gameObject);
			Raycastea();
		}
	}

	void Raycastea(){
		if(tested){
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 1.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 1.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 1.0f) && hit.collider.gameObject.name!="PlanoIniciador"){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 1.0f)){
				curraSegunda();
			}
			if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 1.0f)){
				curraSegunda();
			}
		}
	}


	/// <summary>
	/// Only this path, used for the clicked item, clears solo; neighbours found later only extend
	/// the group.
	/// </summary>
	private void curraPrimera(){
		ItemScriptOCL ScriptDelVecino = hit.collider.gameObject.GetComponent<ItemScriptOCL>();
		if(ScriptDelVecino.cualColor == cualColor){
			solo = false;
		}
		if(!ScriptDelVecino.tested){
			ScriptDelVecino.testea(cualColor);
		}
	}

	private void curraSegunda(){
		ItemScriptOCL ScriptDelVecino = hit.collider.gameObject.GetComponent<ItemScriptOCL>();
		if(!ScriptDelVecino.tested){
			ScriptDelVecino.testea(cualColor);
		}
	}
}
