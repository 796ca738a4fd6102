using UnityEngine;

public class Back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("Inicio"); //vuelve a la pantalla de inicio.
		}
	}
}
