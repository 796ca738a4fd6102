/*
 * Draws the in-level HUD with Unity's immediate-mode GUI. A banner shows first, then the score,
 * the level label, zoom buttons that drive the MouseOrbitC distance, music and sound toggles
 * copied into the shared ObjetoConInfo, and an exit button. Once perdisteSinMoves is set, this HUD
 * gives way to a win or lose panel. Scoring takes two calls: UnaPelotaMas counts items, and
 * Empieza, 0.2 s later, adds the square of that count to the total and hands it to PointC for
 * display. A win raises the saved unlocked level and plays the win clip, each only once.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity adds an AudioSource when this component is attached, so the audio.PlayOneShot call in
/// Update always has a source.
/// </summary>
[RequireComponent(typeof (AudioSource))]
public class BarraArriba2 : MonoBehaviour
{
	// Public member data
		//imagenes
	public Texture fondoRosa;
	public ScaledRect lupaGrande;
	public ScaledRect rectanguloNivel;
	public Texture imgLupagrande;
	public ScaledRect lupaPeque;
	public Texture imgLupapeque;
	MouseOrbitC camaraScript;
	public GUISkin sameSkin;
	public AudioClip impact;
	public GameObject iniciaNivel;
	/// <summary>
	/// Stays null until tomaValores runs. OnGUI only reaches code that uses it after the banner is
	/// cleared, and only tomaValores starts the coroutine that clears it.
	/// </summary>
	ObjetoConInfo ini;
	/// <summary>
	/// OnGUI runs several times per frame, so this flag keeps hasGanado to a single call per win.
	/// </summary>
	bool termino;
	/// <summary>
	/// Number of items in the clear being counted; TerminaDeContar squares it and then resets it to
	/// 0.
	/// </summary>
	public int puntuacion;
	public int puntuacionTotal;
	public int temporizador;
	public bool tempoActivado;
	public ScaledRect cuadroPuntuador;
	public Texture puntuador;
	int puntNecesaria;
	int nivelSel;

	public ScaledRect rectanguloFinMarco;
	public ScaledRect rectanguloFinResultado;
	public ScaledRect rectanguloFinPuntuacion;
	public ScaledRect rectanguloFinNext;
	public Texture imgExito;
	public Texture imgFallo;
	public int movimientos;
	public Texture imgNext;
	public Texture imgTry;
	public Texture imgSoonMore;
	public bool perdisteSinMoves;
	public bool ganaste;
	public ScaledRect rectMusic;
	public ScaledRect rectSound;
	public ScaledRect rectExit;
	public Texture imgMusicSi;
	public Texture imgSoundSi;
	public Texture imgMusicNo;
	public Texture imgSoundNo;
	public Texture imgExit;
	bool musica = true;
	bool sound = true;
	/// <summary>
	/// Latches once the win clip has played, so Update does not replay it every frame.
	/// </summary>
	bool sonidoWin;
	public AudioClip soundWin;
	PointC puntosFlotantes;
	/// <summary>
	/// Starts true, so only the banner is drawn until quitaElCartelon clears it two seconds after
	/// tomaValores.
	/// </summary>
	bool cartelonini= true;
	public ScaledRect rectClearAll;
	public Texture imgClearAll;

	// Use this for initialization
	void Start ()
	{
		// Both are looked up on this same GameObject; GetComponent returns null if either is
		// missing, and the zoom buttons or scoring would then throw.
		camaraScript = GetComponent<MouseOrbitC> ();
		puntosFlotantes = GetComponent<PointC> ();
	}
	/// <summary>
	/// Must run after an object named "InfoObject" exists. It copies the level number, audio flags
	/// and required score from that object, then starts the banner timer.
	/// </summary>
	public void tomaValores(){
		iniciaNivel = GameObject.Find ("InfoObject");
		ini = iniciaNivel.GetComponent<ObjetoConInfo> ();
		nivelSel = ini.nivelSelec;
		musica = ini.musica;
		sound = ini.sound;
		puntNecesaria = ini.puntuacionNecesaria;
		StartCoroutine(quitaElCartelon());
	}
	void OnGUI ()
	{
		if (cartelonini) {
			GUI.DrawTexture (rectClearAll, imgClearAll);
		} else {
				
			if (!perdisteSinMoves) {
				GUI.skin = sameSkin;
				//puntuador de puntuacion
			
					
				GUI.DrawTexture (cuadroPuntuador, fondoRosa);
				GUI.Label (cuadroPuntuador, "" + puntuacionTotal);

				GUI.DrawTexture (rectanguloNivel, fondoRosa);
				GUI.Label (rectanguloNivel, "Level " + nivelSel);
					
				// A clear background lets the button textures show without the skin's button
				// frame.
				GUI.backgroundColor = Color.clear;
				// RepeatButton returns true on every GUI pass while held, so zooming continues as
				// long as the finger stays down. lupaGrande moves the camera closer, and lupaPeque
				// moves it away.
				if (GUI.RepeatButton (lupaGrande, imgLupagrande)) {
			
					camaraScript.decrementaDistancia ();
				}
		
				if (GUI.RepeatButton (lupaPeque, imgLupapeque)) {
					camaraScript.incrementaDistancia ();
				}
				GUI.backgroundColor = Color.clear;
				// Each toggle updates both the local flag and the shared object, so the choice
				// carries over when the next scene's tomaValores reads it. Music also calls into
				// ObjetoConInfo, while sound only flips the flag that Update checks before playing
				// the win clip.
				if (musica) {
					if(GUI.Button(rectMusic,imgMusicSi)){
						ini.ApagaAudio();
						musica=false;
						ini.musica=false;
					}
				} else {
						if(GUI.Button(rectMusic,imgMusicNo)){
							ini.EnciendeAudio();
							musica=true;
							ini.musica=true;
					}
				}
				if (sound) {
					if(GUI.Button(rectSound,imgSoundSi)){
						sound=false;
						ini.sound=false;
					}
				} else {
					if(GUI.Button(rectSound,imgSoundNo)){
						sound=true;
						ini.sound=true;
					}
				}
				if(GUI.Button(rectExit,imgExit)){
					Application.LoadLevel("Inicio");
				}
			
			} else {
				//todo lo que pasa al ganar
				if (ganaste) {
					GUI.skin = sameSkin;
					if (!termino) {
						hasGanado();
						termino = true;
					}
					GUI.DrawTexture (rectanguloFinMarco, fondoRosa);
					GUI.DrawTexture (rectanguloFinResultado, imgExito);
					GUI.Label (rectanguloFinPuntuacion, "" + puntuacionTotal);
					GUI.backgroundColor = Color.clear;
					// Levels run 1 to 20, so Next can only request levels 2 to 20. On level 20 the
					// button shows imgSoonMore and returns to level select instead.
					if (ini.nivelSelec < 20) {
						if (GUI.Button (rectanguloFinNext, imgNext)) {
							ini.MiraAnuncio();
							mandaAPantalla(ini.nivelSelec + 1);
						}
					} else {
						if (GUI.Button (rectanguloFinNext, imgSoonMore)) {
							ini.MiraAnuncio();
							Application.LoadLevel("SeleccionaNivel");
						}
					}
				} else {
					GUI.skin = sameSkin;
					GUI.DrawTexture (rectanguloFinMarco, fondoRosa);
					GUI.DrawTexture (rectanguloFinResultado, imgFallo);
					GUI.Label (rectanguloFinPuntuacion, "" + puntuacionTotal);
					GUI.backgroundColor = Color.clear;
					if (GUI.Button (rectanguloFinNext, imgTry)) {
						ini.MiraAnuncio();
						Application.LoadLevel("PlantillaStage3dOrdenaConLista");
					}
				}
				
			}
		}
	}//fin de ONGUI
	/// <summary>
	/// Each call starts its own coroutine, so two calls within 0.2 s each score whatever puntuacion
	/// holds when they fire.
	/// </summary>
	public void Empieza(){
		tempoActivado = true;
		StartCoroutine (TerminaDeContar());
	}
	//esta subrutina espreta 0,2 segundos y desactiva el rotar , actualiza la vez que roto
	//hace aparecer los puntos flotantes. resetea y actualiza la puntuacion
	
	IEnumerator TerminaDeContar(){
		yield return new WaitForSeconds(0.2f);
		tempoActivado = false;
		temporizador = 0;
		// For example, 5 counted items add 25 to the total, and +25 floats up. Items counted
		// during the 0.2 s wait are included in this square.
		puntuacionTotal = puntuacionTotal + puntuacion*puntuacion;
		puntosFlotantes.Point = puntuacion*puntuacion;
		puntosFlotantes.Show ();
		puntuacion = 0;
	}
	public void UnaPelotaMas(){
		puntuacion++;
	}
	void Update(){
		if (ganaste && sound) {
			if(!sonidoWin){
				sonidoWin=true;
				audio.PlayOneShot(soundWin);
			}
		}
	}
	void hasGanado(){
		// Unlocks only when playing the highest unlocked level and it is below 20. For example,
		// with nivel 7 on level 7, nivel becomes 8 and is saved under "level"; replaying level 3
		// leaves it at 7.
		if((ini.nivel == nivelSel) && ( ini.nivel < 20)){
			ini.nivel ++;
			PlayerPrefs.SetInt("level",ini.nivel);
		}
	}
	/// <summary>
	/// Stores the chosen level on the shared object, then loads that level's scene template. Levels
	/// 5, 9, 12 to 15 and 18 use PlantillaStage3dRenueva, and the rest use
	/// PlantillaStage3dOrdenaConLista. Any value outside 1 to 20 does nothing.
	/// </summary>
	void mandaAPantalla (int stage){
		switch(stage){
		
		case 1:
			ini.nivelSelec =1;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		
		case 2:
			ini.nivelSelec =2;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 3:
			ini.nivelSelec =3;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 4:
			ini.nivelSelec =4;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 5:
			ini.nivelSelec =5;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 6:
			ini.nivelSelec =6;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 7:
			ini.nivelSelec =7;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 8:
			ini.nivelSelec =8;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 9:
			ini.nivelSelec =9;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 10:
			ini.nivelSelec =10;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 11:
			ini.nivelSelec =11;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 12:
			ini.nivelSelec =12;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 13:
			ini.nivelSelec =13;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 14:
			ini.nivelSelec =14;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 15:
			ini.nivelSelec =15;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 16:
			ini.nivelSelec =16;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 17:
			ini.nivelSelec =17;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 18:
			ini.nivelSelec =18;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 19:
			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			ini.nivelSelec =19;
			break;
		case 20:
			Application.LoadLevel ("PlantillaStage3dOrdenaConLista");
			ini.nivelSelec =20;
			break;
		}
	}//fin de mandaAPantalla
	IEnumerator quitaElCartelon(){
		yield return new WaitForSeconds(2);
		cartelonini = false;
	}
}
