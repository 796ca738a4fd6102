using UnityEngine;
public class ItemScriptTut : MonoBehaviour {
	
	public int cualColor = 0;
	public bool tested = false;
	private GameObject planoIni;
	private CreaPantalla3Tut ScriptPlano;
	
	public GameObject pointer;
	private BarraArribaTut pointerScript;
	private PointC puntosFlotantes;
	
	private RaycastHit hit;
	private bool solo = true;
	
	// Use this for initialization
	void Start () {
		planoIni = GameObject.Find("PlanoIniciador");
		ScriptPlano = planoIni.GetComponent<CreaPantalla3Tut>();
		
		pointer = Camera.main.gameObject;
		pointerScript = pointer.GetComponent<BarraArribaTut>();
		puntosFlotantes = pointer.GetComponent<PointC>();
	}
	
	public void OnMouseDown() {
		tested = true;
		
		rigidbody.WakeUp();
		
		ScriptPlano.apantallador();
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1)){
			curraPrimera();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 1)){
			curraPrimera();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 1)){
			curraPrimera();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 1)){
			if (hit.collider.gameObject.name != "PlanoIniciador") {
				curraPrimera();
			}
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 1)){
			curraPrimera();
        }
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 1)){
			curraPrimera();
        }
		if (solo == false) {
			puntosFlotantes.PointPosition = transform.position;
			ScriptPlano.losQueSeBorraran.Add(this.gameObject);
			ScriptPlano.eliminaLaLista();
		}
		else {
			// a lone item is not left marked, so that it joins the next group it touches
			tested = false;
		}
		
	}
			
	
	public void setCualColor(int queColor) {
		//cada scrip dice a soy de tal color
		cualColor = queColor;
	}
	
	public void setBarraArriba(GameObject pasa) {
	}
	
	public void testea(int compara) {
		//el siguiente de la lista me pasa un color
		//lo compru si es igual me "tested" y llamo a los de alrededor
		//si no me quedo ahi plantada
		
		if (compara == cualColor) {
			tested = true;
			ScriptPlano.losQueSeBorraran.Add(this.gameObject);
			Raycastea();
		}
	}
	
	void Raycastea() {
		if (tested == true) {
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1)){
				curraSegunda();
			}
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.back), out hit, 1)){
				curraSegunda();
			}
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.up), out hit, 1)){
				curraSegunda();
			}
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit, 1)){
				if (hit.collider.gameObject.name != "PlanoIniciador") {
					curraSegunda();
				}
			}
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit, 1)){
				curraSegunda();
			}
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.right), out hit, 1)){
				curraSegunda();
			}
		}
	}
	void curraPrimera() {
		ItemScriptTut vecinoScript = hit.collider.gameObject.GetComponent<ItemScriptTut>();
		if (vecinoScript.cualColor == cualColor) {
			//digo que no soy solitario
			solo = false;
		}
		if (vecinoScript.tested == false) {
			vecinoScript.testea(cualColor);
		}
	}
	//llego una petición a que me testiguen y me añadan a la lista
	void curraSegunda() {
		ItemScriptTut vecinoScript = hit.collider.gameObject.GetComponent<ItemScriptTut>();
		if (vecinoScript.tested == false) {
			vecinoScript.testea(cualColor);
		}
	}
}
