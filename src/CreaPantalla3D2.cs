using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
 
[RequireComponent(typeof(AudioSource))]
public class CreaPantalla3D2: MonoBehaviour {

	// Nuestros prefabs.
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public GameObject prefab4;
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
	public List<GameObject> losQueSeBorraran = new List<GameObject>();
	public GameObject apantalla;

	public AudioClip soundPop;
	private BarraArriba ObjetosGUI;
	public bool bloqueado = false;
	public bool dormido = true;
	private bool sound=true;

	// Use this for initialization
	void Start () {
		iniciaNivel = GameObject.Find("InfoObject");
		ini = iniciaNivel.GetComponent<ObjetoConInfo>();
		ini.defineValores();
		sound = ini.sound;
		nivel = ini.tamMatriz;
		colores = ini.numColores;

		targetCamera = GameObject.Find("Target");
		Vector3 cambiaCamara = new Vector3(0f, nivel/2f, 0f);
		targetCamera.transform.position = cambiaCamara;

		Camara = GameObject.Find("Main Camera");
		Vector3 cambiaPosicion = new Vector3(0f, nivel/2f, -15);
		Camara.transform.position = cambiaPosicion;

		ObjetosGUI = Camara.GetComponent<BarraArriba>();
		ObjetosGUI.tomaValores();

		// Vamos a crear nivel^3 cubos. El loop 'para y' itera verticalmente.
		// El loop 'para x' itera a lo largo, y 'para z' sobre el eje de 'atrás hacia adelante'.
		for(y = 0; y<nivel; y++)
			for(x = 0; x<nivel; x++)
				for(z = 0; z<nivel; z++){
					// Calculamos la posición del nuevo cubo. 
					// Un cubo tiene 1 unidad de alto por 1 de ancho por 1 de profundidad.
					// Por lo tanto, la posición 0,0,0 es un cubo, 0,1,0 es otro que 
					// está directamente en la parte superior del cubo 0,0,0. Y así para todas las dimensiones.
					Vector3 newPos = new Vector3(x -nivel/2f + 0.5f,y,z -nivel/2f + 0.5f);

					// Ahora elegimos el prefab que vamos a crear y segun los parametros fijados.
					if(colores == 3){
						alea = (int)Random.Range(1.0f, 3.9f);
						}
					else{
						alea = (int)Random.Range(1.0f, 4.9f);	
					}
					switch(alea){
					case 1: prefabNuevo = (GameObject)Instantiate(prefab1, newPos, Quaternion.identity);
						break;
					case 2: prefabNuevo = (GameObject)Instantiate(prefab2, newPos, Quaternion.identity);
						break;
					case 3: prefabNuevo = (GameObject)Instantiate(prefab3, newPos, Quaternion.identity);
						break;
					case 4:	prefabNuevo = (GameObject)Instantiate(prefab4, newPos, Quaternion.identity);
						break;
					}
					ItemScript2 ScriptID = prefabNuevo.GetComponent<ItemScript2>();
					ScriptID.setCualColor(alea);
					list.Add(prefabNuevo);
				}
	}

	public void nuevoItem(float x, float y, float z){
		Vector3 pos = new Vector3(x,y + nivel,z);

		if(colores == 3){
			alea = (int)Random.Range(1.0f, 3.9f);
		}
		else{
			alea = (int)Random.Range(1.0f, 4.9f);
		}
		switch(alea){
		case 1: prefabNuevo = (GameObject)Instantiate(prefab1, pos, Quaternion.identity);
			break;
		case 2: prefabNuevo = (GameObject)Instantiate(prefab2, pos, Quaternion.identity);
			break;
		case 3: prefabNuevo = (GameObject)Instantiate(prefab3, pos, Quaternion.identity);
			break;
		case 4:	prefabNuevo = (GameObject)Instantiate(prefab4, pos, Quaternion.identity);
			break;
		}
		ItemScript2 ScriptID = prefabNuevo.GetComponent<ItemScript2>();
		ScriptID.setCualColor(alea);
		list.Add(prefabNuevo);
	}
	
	// Update is called once per frame
	void Update () {
		if(bloqueado){
			dormido = true;
			foreach(Rigidbody ry in FindObjectsOfType(typeof(Rigidbody)) as Rigidbody[]){
				if(!ry.IsSleeping()){
					dormido = false;
					break;					
				}
			}
			if(dormido){
				apantalla.active = false;
				bloqueado = false;
			}
		}
	}

	public void haEliminado(){
		if(ini.sound){
			audio.PlayOneShot(soundPop);
		}
		for(int i=0; i<list.Count;i++){
			ItemScript2 ScriptID = list[i].GetComponent<ItemScript2>();
			ScriptID.tested = false;
		}
		ObjetosGUI.movimientos=ObjetosGUI.movimientos-1;
	}

	public void apantallador(){
		apantalla.active = true;
		bloqueador ();
	}

	void bloqueador() {
		StartCoroutine(Wait3());
    }
	
	IEnumerator Wait3(){
        yield return new WaitForSeconds(0.4f);
		bloqueado = true;
     }

	public void eliminaLaLista(){
		ObjetosGUI.Empieza();
		foreach(GameObject eliminar in losQueSeBorraran){
			nuevoItem(eliminar.transform.position.x, eliminar.transform.position.y, eliminar.transform.position.z);
			list.Remove (eliminar);
			Destroy(eliminar);
			ObjetosGUI.UnaPelotaMas();
		}
		for (int i = losQueSeBorraran.Count - 1; i >= 0; --i){
			losQueSeBorraran.RemoveAt(i);
		}
		haEliminado();
	}
}
