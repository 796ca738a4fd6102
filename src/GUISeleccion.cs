/*
 * Level picker drawn with IMGUI. Start copies the unlocked-level count and the audio flags from
 * the ObjetoConInfo on InfoObject. It then fills botoncicos with the twenty rect fields in order,
 * so index i holds the button for level i + 1. OnGUI draws numbered, clickable buttons under
 * sameSkin1 for unlocked levels and blank buttons under sameSkin2 for the rest, then the same
 * audio toggles as the title screen and an exit button. A numbered click goes through
 * mandaAPantalla, which records the chosen level on ini and loads its scene.
 */
using UnityEngine;

public class GUISeleccion : MonoBehaviour {

	public GameObject iniciaNivel;
	private ObjetoConInfo ini;

	public ScaledRect rectanguloLabel;

	public ScaledRect rectanguloLevel1;
	public ScaledRect rectanguloLevel2;
	public ScaledRect rectanguloLevel3;
	public ScaledRect rectanguloLevel4;
	public ScaledRect rectanguloLevel5;
	public ScaledRect rectanguloLevel6;
	public ScaledRect rectanguloLevel7;
	public ScaledRect rectanguloLevel8;
	public ScaledRect rectanguloLevel9;
	public ScaledRect rectanguloLevel10;
	public ScaledRect rectanguloLevel11;
	public ScaledRect rectanguloLevel12;
	public ScaledRect rectanguloLevel13;
	public ScaledRect rectanguloLevel14;
	public ScaledRect rectanguloLevel15;
	public ScaledRect rectanguloLevel16;
	public ScaledRect rectanguloLevel17;
	public ScaledRect rectanguloLevel18;
	public ScaledRect rectanguloLevel19;
	public ScaledRect rectanguloLevel20;



	public ScaledRect rectanguloFondo;


	public GUISkin sameSkin1;
	public GUISkin sameSkin2;

	public Texture ImgFondo;
	public Texture ImgChoose;


	//rect audio

	public ScaledRect rectMusic;
	public ScaledRect rectSound;
	public ScaledRect rectExit;

	//imagenes de rects

	public Texture imgMusicSi;
	public Texture imgSoundSi;
	public Texture imgMusicNo;
	public Texture imgSoundNo;
	public Texture imgExit;

	private bool musica = true; //significa que se le dio encendido a la musica, al iniciar se checa y se deben leer persistentes
	private bool sound = true;

	/// <summary>
	/// Start overwrites this with ini.nivel, so 5 applies only before Start runs; both loops index
	/// botoncicos with it, so it must stay between 0 and nivelMaximo.
	/// </summary>
	private int nivelesDisponibles = 5;
	private int nivelMaximo = 20;

	ScaledRect []botoncicos = new ScaledRect[20];
	

	void Start () {
		iniciaNivel = GameObject.Find ("InfoObject");
		ini = iniciaNivel.GetComponent <ObjetoConInfo> ();

		nivelesDisponibles = ini.nivel;
		musica = ini.musica;
		sound = ini.sound;

		botoncicos [0] = rectanguloLevel1;
		botoncicos [1] = rectanguloLevel2;
		botoncicos [2] = rectanguloLevel3;
		botoncicos [3] = rectanguloLevel4;
		botoncicos [4] = rectanguloLevel5;
		botoncicos [5] = rectanguloLevel6;
		botoncicos [6] = rectanguloLevel7;
		botoncicos [7] = rectanguloLevel8;
		botoncicos [8] = rectanguloLevel9;
		botoncicos [9] = rectanguloLevel10;
		botoncicos [10] = rectanguloLevel11;
		botoncicos [11] = rectanguloLevel12;
		botoncicos [12] = rectanguloLevel13;
		botoncicos [13] = rectanguloLevel14;
		botoncicos [14] = rectanguloLevel15;
		botoncicos [15] = rectanguloLevel16;
		botoncicos [16] = rectanguloLevel17;
		botoncicos [17] = rectanguloLevel18;
		botoncicos [18] = rectanguloLevel19;
		botoncicos [19] = rectanguloLevel20;


	}

	void OnGUI() {

		GUI.DrawTexture(rectanguloFondo,ImgFondo);
		GUI.skin = sameSkin1;		
		GUI.DrawTexture(rectanguloLabel , ImgChoose);

		// Example: with nivelesDisponibles 3, buttons labelled 1, 2 and 3 come from botoncicos[0]
		// to [2], and the second loop draws indices 3 to 19 blank.
		for (int i = 0; i < nivelesDisponibles; i++) {
			if(GUI.Button(botoncicos[i] , "" + (i + 1))){	
				mandaAPantalla( i+1);
			}
		}

		GUI.skin = sameSkin2;
		for (int i = nivelesDisponibles; i < nivelMaximo; i++) {


				// Locked levels are still drawn as buttons, but the empty body makes a click on
				// them do nothing.
				if (GUI.Button (botoncicos [i],"")) {
					
				}

			}


		// The transparent background applies to the audio and exit buttons drawn after this.
		GUI.backgroundColor = Color.clear;

		// This is the same toggle as on the title screen: the local flag picks the texture, and a
		// click writes the new state to both the local field and ini.
		if (musica) {
			if (GUI.Button (rectMusic, imgMusicSi)) {
				ini.ApagaAudio ();
				musica = false;
				ini.musica = false;
			}
		} else {
			if (GUI.Button (rectMusic, imgMusicNo)) {
				ini.EnciendeAudio ();
				musica = true;
				ini.musica = true;
			}

		}

		if (sound){
			if (GUI.Button(rectSound, imgSoundSi))
			{
				sound = false;
				ini.sound = false;
			}
		}else
		{
			if (GUI.Button(rectSound, imgSoundNo))
			{
				sound = true;
				ini.sound = true;
			}
			
		}

		//Salir

		if (GUI.Button(rectExit, imgExit))
		{
			// On this screen exit returns to the Inicio scene instead of quitting the application.
			Application.LoadLevel("Inicio");
		}




	}

	/// <summary>
	/// Maps a 1-based level number to a scene. Level 1 has its own scene, and the rest share one of
	/// two scenes, so ini.nivelSelec is the only value set here that tells those levels apart.
	/// Numbers outside 1 to 20 match no case and do nothing.
	/// </summary>
	void mandaAPantalla(int stage){

		switch (stage) {
		case 1:
			ini.nivelSelec = 1;
			Application.LoadLevel ("Level1Tutorial");
			break;
		case 2:
			ini.nivelSelec = 2;
			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			break;
		case 3:
			ini.nivelSelec = 3;
			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			break;
		case 4:
			ini.nivelSelec = 4;
			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			break;
		case 5:
			ini.nivelSelec = 5;
			Application.LoadLevel ("PlantillaStage3dRenueva");
			break;
		case 6:

			ini.nivelSelec = 6;

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			break;
		case 7:

			ini.nivelSelec = 7;

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			break;
		case 8:
			ini.nivelSelec = 8;
			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			break;
		case 9:
			ini.nivelSelec = 9;

			Application.LoadLevel ("PlantillaStage3dRenueva");
			break;
		case 10:

			ini.nivelSelec = 10;

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			break;
		case 11:
			ini.nivelSelec = 11;

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			break;
		case 12:

			ini.nivelSelec = 12;

			Application.LoadLevel ("PlantillaStage3dRenueva");
			break;
		case 13:

			ini.nivelSelec = 13;

			Application.LoadLevel ("PlantillaStage3dRenueva");
			break;
		case 14:
			ini.nivelSelec = 14;

			Application.LoadLevel ("PlantillaStage3dRenueva");

			break;
		case 15:
			ini.nivelSelec = 15;

			Application.LoadLevel ("PlantillaStage3dRenueva");
			break;
		case 16:


			ini.nivelSelec = 16;

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			break;
		case 17:


			ini.nivelSelec = 17;

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			break;
		case 18:
			ini.nivelSelec = 18;

			Application.LoadLevel ("PlantillaStage3dRenueva");

			break;
		case 19:


			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");

			ini.nivelSelec = 19;

			break;
		case 20:

			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			ini.nivelSelec = 20;

			break;
	}
	}


}
