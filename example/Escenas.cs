/*
 * The host's part, done in Unity by the editor's scenes: makes the persistent InfoObject, and
 * builds each scene that the scripts load, with only the objects and wiring they look up.
 * Public ScaledRect, Texture, GUISkin and AudioClip fields that a scene leaves unset get blank
 * placeholders, as the inspector would hold: assets named after their field, rects on a grid.
 */
using System.Reflection;
using UnityEngine;

public static class Escenas {

	public static void Registra () {
		Engine.RegisterScene("Inicio", Inicio);
		Engine.RegisterScene("SeleccionaNivel", SeleccionaNivel);
		Engine.RegisterScene("PanComoJugar", PanComoJugar);
		Engine.RegisterScene("Level1Tutorial", Level1Tutorial);
		Engine.RegisterScene("PlantillaStage3dOrdenaConLista", PlantillaStage3dOrdenaConLista);
		Engine.RegisterScene("PlantillaStage3dRenueva", PlantillaStage3dRenueva);
	}

	/// <summary>Makes InfoObject once, then loads the title screen and runs its first frame.</summary>
	public static void Arranca () {
		Engine.Build(() => {
			GameObject info = new GameObject("InfoObject");
			info.AddComponent<AudioSource>().clip = new AudioClip { name = "musica" };
			info.AddComponent<ObjetoConInfo>();
		});
		Engine.LoadScene("Inicio");
		Engine.Frame();
	}

	static GameObject Camara () {
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static void Inicio () {
		GameObject cam = Camara();
		GUIPanInicio pan = cam.AddComponent<GUIPanInicio>();
		pan.shareScript = cam.AddComponent<SASendMessageOnClick>();
		cam.AddComponent<Terminator>();
		// el menu se abre desde la esquina de arriba: los botones salen de debajo del icono
		MenuGUI menu = cam.AddComponent<MenuGUI>();
		menu.menuPequeSize = 8;
		menu.menuGrandeSize = 16;
		menu.rectMiniMenu = new ScaledRect(2, 2, 8, 8);
		menu.rectMaxiMenu = new ScaledRect(2, 2, 16, 16);
		menu.rectMusic = new ScaledRect(2, 6, 8, 8);
		menu.rectSound = new ScaledRect(2, 2, 8, 8);
		menu.rectHow = new ScaledRect(12, 2, 8, 8);
		menu.rectExit = new ScaledRect(6, 2, 8, 8);
		Rellena();
	}

	static void SeleccionaNivel () {
		GameObject cam = Camara();
		cam.AddComponent<GUISeleccion>();
		cam.AddComponent<Back>();
		Rellena();
	}

	static void PanComoJugar () {
		GameObject cam = Camara();
		GUIComoJugar como = cam.AddComponent<GUIComoJugar>();
		como.smooth = 2;
		cam.AddComponent<Back>();
		como.pos1 = Rumbo("pos1", 0);
		como.pos2 = Rumbo("pos2", 180);
		como.pos3 = Rumbo("pos3", 90);
		como.pos4 = Rumbo("pos4", 270);

		// pagina 1, delante: el dedo barre x de 1.5 a 4.5 y los items giran
		MueveEnComo1 mueve = new GameObject("MueveEnComo1").AddComponent<MueveEnComo1>();
		mueve.items = Pieza("items", 3, 0, 10);
		mueve.dedo = Pieza("dedo", 1.5f, -1, 9);
		XScaleModifayer escala = mueve.items.AddComponent<XScaleModifayer>();
		escala.XMaxSize = 20;

		// pagina 2, detras: el dedo avanza de z -14 a -10.9, pulsa y esconde los dos items
		GameObject quita = Pieza("ComoQuitaItems", 0, 0, -12);
		ComoQuitaItems quitaScript = quita.AddComponent<ComoQuitaItems>();
		quitaScript.item1 = Pieza("item1", -0.5f, 0, -10.5f);
		quitaScript.item2 = Pieza("item2", 0.5f, 0, -10.5f);
		quitaScript.dedo = Pieza("dedo", 0, -1, -14);

		// pagina 3, a la derecha: cuatro items que se separan y se juntan
		ControljuntasScript juntas = new GameObject("ControljuntasScript").AddComponent<ControljuntasScript>();
		juntas.item1 = Pieza("item1", 10, 0, -0.5f);
		juntas.item2 = Pieza("item2", 10, 0, 0.5f);
		juntas.item3 = Pieza("item3", 11, 0, -0.5f);
		juntas.item4 = Pieza("item4", 11, 0, 0.5f);
		Rellena();
	}

	static GameObject Rumbo (string nombre, float grados) {
		GameObject pos = new GameObject(nombre);
		pos.transform.rotation = Quaternion.Euler(0, grados, 0);
		return pos;
	}

	static GameObject Pieza (string nombre, float x, float y, float z) {
		GameObject pieza = new GameObject(nombre);
		pieza.transform.position = new Vector3(x, y, z);
		return pieza;
	}

	/// <summary>The camera, Target, the floor PlanoIniciador and apantalla, shared by the three level kinds.</summary>
	static GameObject Nivel<TBarra, TToucher> () where TBarra : Component where TToucher : Component {
		GameObject objetivo = new GameObject("Target");
		GameObject cam = Camara();
		MouseOrbitC orbita = cam.AddComponent<MouseOrbitC>();
		orbita.target = objetivo.transform;
		orbita.distance = 15;
		cam.AddComponent<TBarra>();
		cam.AddComponent<PointC>();
		cam.AddComponent<TToucher>();
		cam.AddComponent<Back>();
		GameObject plano = Pieza("PlanoIniciador", 0, -1, 0);
		plano.transform.localScale = new Vector3(40, 1, 40);
		plano.AddComponent<BoxCollider>();
		return plano;
	}

	/// <summary>Shown while taps are blocked: a box round the items and the ones that drop from above.</summary>
	static GameObject Apantalla () {
		GameObject apantalla = Pieza("apantalla", 0, 5.5f, 0);
		apantalla.transform.localScale = new Vector3(7, 13, 7);
		apantalla.AddComponent<BoxCollider>();
		apantalla.active = false;
		return apantalla;
	}

	static GameObject Item (string nombre) {
		GameObject item = new GameObject(nombre);
		item.tag = "items";
		item.AddComponent<BoxCollider>();
		item.AddComponent<Rigidbody>();
		return item;
	}

	/// <summary>prefab1 to prefab4: templates outside the scene, one a colour.</summary>
	static GameObject[] Plantillas (System.Action<GameObject, int> script) {
		GameObject[] plantillas = new GameObject[4];
		for (int c = 1; c <= 4; c++) {
			plantillas[c - 1] = Engine.Prefab(Item("color" + c));
			script(plantillas[c - 1], c);
		}
		return plantillas;
	}

	static void Level1Tutorial () {
		CreaPantalla3Tut crea = Nivel<BarraArribaTut, ToucherTut>().AddComponent<CreaPantalla3Tut>();
		crea.apantalla = Apantalla();
		// 2x2x2: arriba dos de color 1 delante y dos de color 2 detras, abajo cuatro de color 3
		for (int i = 0; i < 8; i++) {
			int y = i / 4;
			int z = i / 2 % 2;
			int color = y == 0 ? 3 : 1 + z;
			GameObject item = Item("color" + color);
			item.transform.position = new Vector3(i % 2 - 0.5f, y, z - 0.5f);
			item.AddComponent<ItemScriptTut>().cualColor = color;
			item.AddComponent<RevisaJugadasTut>();
			crea.list.Add(item);
		}
		Rellena();
	}

	static void PlantillaStage3dOrdenaConLista () {
		CreaPantalla3DOCL crea = Nivel<BarraArriba2, Toucher>().AddComponent<CreaPantalla3DOCL>();
		crea.apantalla = Apantalla();
		GameObject[] plantillas = Plantillas((item, c) => {
			item.AddComponent<ItemScriptOCL>().cualColor = c;
			item.AddComponent<RevisaJugadas>();
		});
		crea.prefab1 = plantillas[0];
		crea.prefab2 = plantillas[1];
		crea.prefab3 = plantillas[2];
		crea.prefab4 = plantillas[3];
		Rellena();
	}

	static void PlantillaStage3dRenueva () {
		CreaPantalla3D2 crea = Nivel<BarraArriba, ToucherRenueva>().AddComponent<CreaPantalla3D2>();
		crea.apantalla = Apantalla();
		GameObject[] plantillas = Plantillas((item, c) => item.AddComponent<ItemScript2>().cualColor = c);
		crea.prefab1 = plantillas[0];
		crea.prefab2 = plantillas[1];
		crea.prefab3 = plantillas[2];
		crea.prefab4 = plantillas[3];
		new GameObject("ControlDormidos").AddComponent<ControlDormidos>().apantalla = crea.apantalla;
		Rellena();
	}

	/// <summary>Blank placeholders for what the scene leaves unset; rects go on a grid of five columns below the top band.</summary>
	static void Rellena () {
		int celda = 0;
		foreach (GameObject go in Engine.Objects()) {
			foreach (Component c in go.GetComponents<Component>()) {
				foreach (FieldInfo f in c.GetType().GetFields()) {
					if (f.GetValue(c) != null || f.DeclaringType.Assembly != typeof(ScaledRect).Assembly) {
						continue;
					}
					if (f.FieldType == typeof(ScaledRect)) {
						f.SetValue(c, new ScaledRect(celda % 5 * 20 + 1, 28 + celda / 5 * 7, 18, 6));
						celda++;
					}
					else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(GUISkin) || f.FieldType == typeof(AudioClip)) {
						Object asset = (Object)System.Activator.CreateInstance(f.FieldType);
						asset.name = f.Name;
						f.SetValue(c, asset);
					}
				}
			}
		}
	}
}
