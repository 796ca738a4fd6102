/*
 * Tells whether one item is isolated. It casts six rays of length 1 along the item's local axes
 * and returns true only if none of them hits a same-coloured `ItemScriptTut`.
 */
using UnityEngine;
public class RevisaJugadasTut : MonoBehaviour {
	private RaycastHit hit;
	private ItemScriptTut ScriptDeEsteItem;
	
	private bool solo = true;
	
	// Use this for initialization
	void Start () {
		// `Revisa` uses this cached script, so it must not be called before `Start` has run.
		ScriptDeEsteItem = gameObject.GetComponent<ItemScriptTut>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public bool Revisa() {
		// Reset on every call, so an earlier result does not carry over.
		solo = true;
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1)){
			compara();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 1)){
			compara();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 1)){
				compara();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 1)){
			// The downward ray ignores the object named "PlanoIniciador" so the base of the board
			// is never compared as an item.
			if (hit.collider.gameObject.name != "PlanoIniciador") {
				compara();
			}
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 1)){
			compara();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 1)){
				compara();
        }
		return solo;
	}

	/// <summary>
	/// Reads the hit stored by the latest raycast, and expects every object a ray can hit, other
	/// than the base, to carry an `ItemScriptTut`.
	/// </summary>
	void compara() {
		ItemScriptTut itemScri = hit.collider.gameObject.GetComponent<ItemScriptTut>();
		if (itemScri.cualColor == ScriptDeEsteItem.cualColor) {
			solo = false;
		}
	}
}
