/*
 * Reports whether an item has no neighbour of the same colour. Revisa resets solo and casts six
 * local-axis rays of up to 1 unit, ignoring the floor plane on the downward ray. compara clears
 * solo on any match, so a result of true means the item cannot start a group.
 */
using UnityEngine;

public class RevisaJugadas : MonoBehaviour {

	RaycastHit hit;
	private ItemScriptOCL ScriptDeEsteItem;
	bool solo = true;

	// Use this for initialization
	void Start () {
		ScriptDeEsteItem = gameObject.GetComponent<ItemScriptOCL>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Start must have run first, because compara reads this item's colour from the cached
	/// ItemScriptOCL.
	/// </summary>
	public bool Revisa(){
		solo = true;
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1.0f)){
			compara();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 1.0f)){
			compara();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 1.0f)){
			compara();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 1.0f) && hit.collider.gameObject.name!="PlanoIniciador"){
			compara();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 1.0f)){
			compara();
		}
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 1.0f)){
			compara();
		}
		return solo;
	}

	void compara(){
		ItemScriptOCL ScriptDelVecino = hit.collider.gameObject.GetComponent<ItemScriptOCL>();
		if(ScriptDelVecino.cualColor == ScriptDeEsteItem.cualColor){
			solo = false;
		}
	}
}
