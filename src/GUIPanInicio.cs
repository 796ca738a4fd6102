/*
 * Title screen drawn entirely with IMGUI in OnGUI. Start looks up the scene object named
 * InfoObject and copies its musica and sound flags into local fields. The music and sound buttons
 * choose their texture from the local flag, and on click they update both the local copy and the
 * ObjetoConInfo component so other screens see the change. Other buttons load scenes, open web
 * pages, quit, or call llama on shareScript.
 */
using UnityEngine;

public class GUIPanInicio : MonoBehaviour {

	public ScaledRect rectanguloJugar;
	public ScaledRect rectanguloRate;
	public ScaledRect rectanguloShare;
	public ScaledRect rectanguloMore;
	public ScaledRect rectanguloComoJugar;

	public ScaledRect rectanguloFondo;
	public ScaledRect rectanguloImagen;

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

	public GUISkin skinIni;

	public Texture ImgFondo;
	public Texture ImgIni;

	public Texture imgPlay;
	public Texture imgHow;
	public Texture imgMore;
	public Texture imgRate;
	public Texture imgShare;

	public SASendMessageOnClick shareScript;

	public GameObject iniciaNivel;

	private ObjetoConInfo ini;

	private bool musica = true; //significa que se le dio encendido a la musica, al iniciar se checa y se deben leer persistentes
	private bool sound = true;

	void Start () {
		// GameObject.Find returns null when no active object has this name, so InfoObject with an
		// ObjetoConInfo must already exist when this scene starts.
		iniciaNivel = GameObject.Find ("InfoObject");
		ini = iniciaNivel.GetComponent <ObjetoConInfo> ();

		musica = ini.musica;
		sound = ini.sound;


	}
	
	void OnGUI() {

		// Background and header are drawn before the skin is set, so skinIni affects only the
		// buttons.
		GUI.DrawTexture(rectanguloFondo,ImgFondo);
		GUI.DrawTexture(rectanguloImagen,ImgIni);
		GUI.skin = skinIni;

		//otro
		if (GUI.Button(rectanguloJugar ,imgPlay))
		{
			Application.LoadLevel("SeleccionaNivel");
		}

		if (GUI.Button(rectanguloComoJugar,imgHow))
		{
			Application.LoadLevel(  "PanComoJugar");
		}

		//otro
		if (GUI.Button(rectanguloMore,imgMore))
		{
			Application.OpenURL( "http://www.sytavia.com/anuncios/AdsPage.html");
		}

		// Every button drawn after this line, including rate and share further down, gets a
		// transparent background.
		GUI.backgroundColor = Color.clear;

		if (musica){
			if (GUI.Button(rectMusic, imgMusicSi))
			{
				ini.ApagaAudio();
				musica = false;
				ini.musica = false;
			}
		}else
		{
			if (GUI.Button(rectMusic, imgMusicNo))
			{
				ini.EnciendeAudio();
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
			Application.Quit();
		}


		if (GUI.Button(rectanguloRate ,imgRate))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sytavia.cakecrush2");
		}
		
		if (GUI.Button(rectanguloShare,imgShare))
		{
			shareScript.llama();
		}

	}
}
