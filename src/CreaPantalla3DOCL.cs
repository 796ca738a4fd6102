/*
 * Builds a cube of items with random colours, removes matched groups and compacts what is left. It
 * reports win or loss to `BarraArriba2`. `eliminaLaLista` destroys the items gathered in
 * `losQueSeBorraran` and feeds their count to the GUI score. A click path calls `apantallador`,
 * which shows a blocker and arms `bloqueado` after 0.4 s. `Update` then waits until every
 * Rigidbody sleeps before calling `haEliminado`. If no item has a same-coloured neighbour, a 0.2 s
 * delayed flag makes `Update` run `reordena`, which may start `MiraSiFin` to declare the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

[RequireComponent(typeof (AudioSource))]

public class CreaPantalla3DOCL : MonoBehaviour {
	
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public GameObject prefab4;
	
	/// <summary>
	/// Edge length of the cube. It is a float, so `nivel/2` gives a fractional centre offset.
	/// </summary>
	public float nivel;
	
	public GameObject iniciaNivel;
	private ObjetoConInfo ini;
	
	private int alea;
	private int colores;
	
	
	
	private int y;
	private int x;
	private int z;
	
	private GameObject prefabNuevo;
	
	private GameObject targetCamera;
	private GameObject Camara;
	
	public List<GameObject> list = new List<GameObject>();
	
	/// <summary>
	/// Items collected for the current removal. `eliminaLaLista` empties it after destroying them.
	/// </summary>
	public List<GameObject> losQueSeBorraran = new List<GameObject>();
	
	private bool hayQueReordenar = false;
	
	public GameObject apantalla;
	public bool dormido = true;
	
	public bool llamarHaEliminado = false;
	private RevisaJugadas revisaScript;
	public AudioClip soundPop;
	private	BarraArriba2 ObjetosGUI;

	private bool sound = true;
	/// <summary>
	/// Set 0.4 s after `apantallador`. While true, `Update` checks each frame whether all physics
	/// bodies have come to rest.
	/// </summary>
	public bool bloqueado = false;
	
	// Use this for initialization
	void Start () {
		iniciaNivel = GameObject.Find("InfoObject");
		ini = iniciaNivel.GetComponent<ObjetoConInfo>();
		// Must run before `tamMatriz` and `numColores` are read below.
		ini.defineValores();
		sound = ini.sound;
		
		nivel = ini.tamMatriz;
		colores = ini.numColores;
		
		targetCamera = GameObject.Find("Target");
		Vector3 posCam = new Vector3(0,(nivel/2),0);
		targetCamera.transform.position = posCam;
		
		Camara = GameObject.Find("Main Camera");
		Vector3 posCamAvant = new Vector3(0,(nivel/2),-15);
		Camara.transform.position = posCamAvant;	
		ObjetosGUI = Camara.GetComponent<BarraArriba2>();
		// Gives the GUI its `ini` data before any item can be clicked.
		ObjetosGUI.tomaValores();
	
		for (y = 0; y < nivel; y++) {
			for (x = 0; x < nivel; x++) {
				for (z = 0; z < nivel; z++) {
					// The grid is centred on the origin in x and z and rises from y = 0. For
					// example, with nivel 4, x runs from 0 to 3, giving positions −1.5, −0.5, 0.5
					// and 1.5.
					Vector3 posicion = new Vector3(x - (nivel/2) + 0.5f, y, z - (nivel/2) + 0.5f);
					
					if (colores == 3) {
						// The cast truncates the float, so three colours give values 1 to 3 and
						// four colours give 1 to 4.
						alea = (int) Random.Range(1.0f,3.9f);
					}
					else {
						alea = (int) Random.Range(1.0f,4.9f);
					}
					switch (alea) {
					case 1:
						prefabNuevo = (GameObject)Instantiate(prefab1, posicion, Quaternion.identity);
						break;
					case 2:
						prefabNuevo = (GameObject)Instantiate(prefab2, posicion, Quaternion.identity);
						break;
					case 3:
						prefabNuevo = (GameObject)Instantiate(prefab3, posicion, Quaternion.identity);
						break;
					case 4:
						prefabNuevo = (GameObject)Instantiate(prefab4, posicion, Quaternion.identity);
						break;
					}
					list.Add(prefabNuevo);
				}
			}
		}
	}
	
	public void apantallador() {
		apantalla.active = true;
		bloqueador();
	}
	void bloqueador() {
		StartCoroutine(Wait3());	
	}
	IEnumerator Wait3() {
		// Setting `bloqueado` at once could let `Update` see every body still asleep and remove
		// the blocker before the items above the removed ones start falling.
		yield return new WaitForSeconds(0.4f);
		bloqueado = true;
	}
	
	/// <summary>
	/// `Empieza` is called first so that its delayed scoring counts the `UnaPelotaMas` calls made
	/// in the loop below.
	/// </summary>
	public void eliminaLaLista() {
		ObjetosGUI.Empieza();
		
		foreach (GameObject destruir in losQueSeBorraran) {	
			list.Remove(destruir);
			Destroy(destruir);
			ObjetosGUI.UnaPelotaMas();
		}
		
		// Empties the list from the back, leaving it ready for the next removal.
		for (int i = losQueSeBorraran.Count - 1; i >= 0; i--)	{
			// Remove elements
			losQueSeBorraran.RemoveAt(i);
		}
		
		if(ini.sound) {
			audio.PlayOneShot(soundPop);
		}
	}
	
	public void haEliminado() {
		bool hayJugadas = false;
		// The check only starts once fewer than half the starting items remain. For example, with
		// nivel 4 that means fewer than 32 of 64.
		if (list.Count < (nivel*nivel*nivel)/2) {
			for (int i = 0; i < list.Count; i++) {
				revisaScript = list[i].GetComponent<RevisaJugadas>();	
				// `Revisa` returns true for an item with no same-coloured neighbour, so a false
				// result means at least one move still exists.
				if (revisaScript.Revisa() == false) {
					hayJugadas = true;	
					break;
				}
			}	
			print ("" + hayJugadas);
			if (hayJugadas == false) {
				preReordena();
			}
		}
	}
	
	void preReordena() {
	StartCoroutine(Wait());
	}
		
	IEnumerator Wait() {
		yield return new WaitForSeconds(0.2f);
		hayQueReordenar = true;
	}
		
	/// <summary>
	/// Picks the smallest cube (2, 3 or 4 per edge) that holds the remaining items and fills its
	/// slots in y, x, z order. For example, 20 items give `tam` 3 and fill 20 of 27 slots. With
	/// more than 64 items, `tam` stays 0 and nothing moves.
	/// </summary>
	void reordena() {
		int tam = 0;		
		if (list.Count <= 64) {
			tam = 4;
		}
		if (list.Count <= 27) {
			tam = 3;
		}
		
		if (list.Count <= 8) {
			tam = 2;
		}
		
		int contadorList = 0;
		for (y = 0; y < tam; y++) {
			for (x = 0; x < tam; x++) {
				for (z = 0; z < tam; z++) {
					// Float division keeps the cube centred: for `tam` 3, x values 0..2 map to −1,
					// 0 and 1.
					Vector3 posicion = new Vector3(x - (tam/2f) + 0.5f, y, z - (tam/2f) + 0.5f);
					if (list.Count > contadorList) {
						list[contadorList].transform.position = posicion;
						ItemScriptOCL itemScript = list[contadorList].GetComponent<ItemScriptOCL>();
						// Cleared so that items already grouped once can be gathered into a new
						// group.
						itemScript.tested = false;
						contadorList ++;
					}
				}
			}
		}
		if (list.Count == 0) {
			ObjetosGUI.ganaste = true;
		}
		if (list.Count < 15) {
			StartCoroutine(MiraSiFin());
		}
	}
	
	/// <summary>
	/// The 0.5 s wait lets the moved items settle before the neighbour checks. If no item has a
	/// same-coloured neighbour, the round is marked lost. An empty list also ends up here and sets
	/// the flag.
	/// </summary>
	IEnumerator MiraSiFin() {
		yield return new WaitForSeconds(0.5f);
		bool quedanJugadas = false;	
		for (int i = 0; i < list.Count; i++) {
				revisaScript = list[i].GetComponent<RevisaJugadas>();	
				if (revisaScript.Revisa() == false) {
					quedanJugadas = true;	
					break;
				}
			}	
		if (quedanJugadas == false) {
			ObjetosGUI.perdisteSinMoves = true;
		}
	}
	
	void Update () {
		if (bloqueado == true) {
			dormido = true;
			// Scans every Rigidbody in the scene on each frame while blocked. A single moving body
			// keeps the blocker up.
			var bodies = FindObjectsOfType(typeof (Rigidbody)) as Rigidbody[];
			foreach (Rigidbody body in bodies)
			{
				if (!body.IsSleeping()) {
					dormido = false;
				}
			}
			if (dormido == true) {
				apantalla.active = false;
				bloqueado = false;
				haEliminado();
			}
		}
		
		// The flag is cleared before `reordena` runs, so one request compacts the board only once.
		if (hayQueReordenar) {
			hayQueReordenar = false;
			reordena();
		}
	}
}
