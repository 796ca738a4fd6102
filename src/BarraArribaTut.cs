/*
 * Draws the tutorial's on-screen overlay with Unity's immediate-mode GUI and keeps its score. For
 * the first two seconds only a cover image is shown. After that it shows the score, the level
 * label, a step instruction picked by `toucher.cont`, and the zoom, music, sound and exit buttons.
 * Once `perdisteSinMoves` is set from outside, it shows a win or lose panel instead. `tomaValores`
 * must be called before the cover goes away, because the drawing code reads `ini`. Score arrives
 * as one `UnaPelotaMas` call per removed item after `Empieza`, and the count is squared 0.2 s
 * later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof (AudioSource))]

public class BarraArribaTut : MonoBehaviour {
	public Texture fondoRosa;
	public ScaledRect lupaGrande;
	public ScaledRect rectanguloNivel;
	public Texture imgLupagrande;		
	public ScaledRect lupaPeque;
	public Texture imgLupapeque;
	/// <summary>
	/// Copies of the choices stored on `ini`. They are filled by `tomaValores`, and each toggle
	/// button writes back to both the copy and `ini`.
	/// </summary>
	private bool musica = true;
	private bool sound = true;
	private MouseOrbitC camaraScript;
	public GUISkin sameSkin;
	/// <summary>
	/// While true, `OnGUI` draws only the cover texture. `quitaElCartelon` clears it two seconds
	/// after `Start`.
	/// </summary>
	private bool cartelonini = true;
	public AudioClip impact;
	
	public GameObject iniciaNivel;
	private ObjetoConInfo ini;
	private bool termino = false;
	/// <summary>
	/// Counts the items in the current removal. `TerminaDeContar` squares it into `puntuacionTotal`
	/// and then resets it to zero.
	/// </summary>
	public int puntuacion = 0;
	public int puntuacionTotal = 0;
	public int temporizador = 0;
	public bool tempoActivado = false;
	public ScaledRect cuadroPuntuador;
	public Texture puntuador;
	private int puntNecesaria = 0;
	
	private int nivelSel = 0;
	
	public ScaledRect rectanguloFinMarco;
	public ScaledRect rectanguloFinResultado;
	public ScaledRect rectanguloFinPuntuacion;
	public ScaledRect rectanguloFinNext;
	public Texture imgExito;
	public Texture imgFallo;
	public int movimientos = 0;
	public Texture imgNext;
	public Texture imgTry;
	/// <summary>
	/// Set from outside. It is the only switch from the normal HUD to the end panel; `ganaste` then
	/// only picks which panel is shown.
	/// </summary>
	public bool perdisteSinMoves = false;
	public bool ganaste = false;
	
	public ScaledRect rectMusic;
	public ScaledRect rectSound;
	public ScaledRect rectExit;		//EXIT
	public Texture imgMusicSi;
	public Texture imgSoundSi;
	public Texture imgMusicNo;
	public Texture imgSoundNo;
	public Texture imgExit;			//EXIT
	/// <summary>
	/// Keeps the win clip from playing more than once, because `Update` sees `ganaste` on every
	/// frame after the win.
	/// </summary>
	private bool sonidoWin = false;	
	public AudioClip soundWin;
	private PointC puntosFlotantes;
	
	public ScaledRect rectClearAll;
	public Texture imgClearAll;
		
	private ToucherTut toucher;
	public ScaledRect rectInstruccion;
	
	public ScaledRect recgira;
	public Texture imgGira;
	
	// Use this for initialization
	void Start () {
		// These components are looked up on this same GameObject, so they must sit next to this
		// script.
		camaraScript = GetComponent<MouseOrbitC>();
		puntosFlotantes = GetComponent<PointC>();
		StartCoroutine(quitaElCartelon());
		toucher = GetComponent<ToucherTut>();
	}
	
	/// <summary>
	/// Reads level number, audio choices and required score from the scene object named
	/// "InfoObject". It throws if that object or its `ObjetoConInfo` is missing.
	/// </summary>
	public void tomaValores() {
		iniciaNivel = GameObject.Find("InfoObject");
		ini = iniciaNivel.GetComponent<ObjetoConInfo>();
		nivelSel = ini.nivelSelec;
		musica = ini.musica;
		sound = ini.sound;
		puntNecesaria = ini.puntuacionNecesaria;
	}
	
	void OnGUI () {	
		if (cartelonini) {
			GUI.DrawTexture(rectClearAll,imgClearAll);
		}
		else {
		
		// With an emptied board, `reordena` sets `ganaste`, and the `MiraSiFin` it starts finds no
		// items left and sets this flag 0.5 s later, so the win panel appears.
		if (perdisteSinMoves == false) {
		
			GUI.skin = sameSkin;
		
		GUI.DrawTexture(cuadroPuntuador,fondoRosa);		
		GUI.Label(cuadroPuntuador, "" + puntuacionTotal);	
			
		GUI.DrawTexture(rectanguloNivel,fondoRosa);
		GUI.Label(rectanguloNivel, "tutorial");
		
		GUI.DrawTexture(rectInstruccion,fondoRosa);
		// Any `cont` outside 0–3 draws the pink box with no text.
		switch (toucher.cont) {
			case 0:
		GUI.Label(rectInstruccion, "move the view");
		GUI.DrawTexture(recgira,imgGira);
			break;
			case 1:
		GUI.Label(rectInstruccion, "click on yellow cakes");
			break;
			case 2:
		GUI.Label(rectInstruccion, "click on white meringues");
			break;
			case 3:
		GUI.Label(rectInstruccion, "click on brown cakes");
			break;
		}
		
		// botones
		GUI.backgroundColor = Color.clear;
		// `RepeatButton` reports true on every frame while it is held, so the camera distance
		// keeps changing until release.
		if (GUI.RepeatButton(lupaGrande,imgLupagrande)) {
			//hacer zoom
			camaraScript.decrementaDistancia();
		}
		if (GUI.RepeatButton(lupaPeque,imgLupapeque)) {
			//hacer zoom
			camaraScript.incrementaDistancia();
		}
		
		GUI.backgroundColor = Color.clear;
		// Besides the local flag, this calls `ini` to stop or start the music and records the
		// choice on `ini` for other readers.
		if (musica) {
			if (GUI.Button(rectMusic, imgMusicSi)) {
				ini.ApagaAudio();
				musica = false;
				ini.musica = false;
			}
		}
		else {
			if (GUI.Button(rectMusic, imgMusicNo)) {
				ini.EnciendeAudio();
				musica = true;
				ini.musica = true;
			}
		}
		//sonido
		if (sound) {
			// Only the flag changes here. `Update` and the item-removal code read it before
			// playing clips.
			if (GUI.Button(rectSound, imgSoundSi)) {
				sound = false;
				ini.sound = false;
			}		
		}
		else {
			if (GUI.Button(rectSound, imgSoundNo)) {
				sound = true;
				ini.sound = true;
			}
		}
		if (GUI.Button(rectExit, imgExit)) {
				Application.LoadLevel("Inicio");
		}
		}
		else {
			if (ganaste == true) {
				GUI.skin = sameSkin;
				// `OnGUI` runs several times per frame, so `termino` limits `hasGanado` to a
				// single call.
				if (termino == false) {
					hasGanado();
					termino = true;	
				}
				GUI.DrawTexture(rectanguloFinMarco,fondoRosa);
				GUI.DrawTexture(rectanguloFinResultado,imgExito);
				GUI.Label(rectanguloFinPuntuacion, "" + puntuacionTotal);
				GUI.backgroundColor = Color.clear;
				// Levels below 20 continue to the next level; level 20 or above returns to level
				// selection.
				if (ini.nivelSelec < 20) {
					if (GUI.Button(rectanguloFinNext,imgNext)) {
						ini.MiraAnuncio();
						mandaAPantalla(ini.nivelSelec + 1);	
					}
				}
				else {
					if (GUI.Button(rectanguloFinNext,imgNext)) {
						ini.MiraAnuncio();
						Application.LoadLevel("SeleccionaNivel");
					}
				}
			}
			else {
				GUI.skin = sameSkin;
				GUI.DrawTexture(rectanguloFinMarco,fondoRosa);
				GUI.DrawTexture(rectanguloFinResultado,imgFallo);
				GUI.Label(rectanguloFinPuntuacion, "" + puntuacionTotal);
				GUI.backgroundColor = Color.clear;
				// Retrying reloads the tutorial scene from the start.
				if (GUI.Button(rectanguloFinNext,imgTry)) {
					ini.MiraAnuncio();
					Application.LoadLevel("Level1Tutorial");
				}
			}
		}
		}
	}
	
	/// <summary>
	/// Called before the `UnaPelotaMas` calls of a removal. The 0.2 s wait lets those calls be
	/// counted before scoring.
	/// </summary>
	public void Empieza() {
		tempoActivado = true;
		StartCoroutine(TerminaDeContar());
	}
	IEnumerator TerminaDeContar() {
		yield return new WaitForSeconds(0.2f);
		tempoActivado = false;
		temporizador = 0;
		// Squaring rewards bigger groups: a group of 3 adds 9 points, while a group of 5 adds 25.
		puntuacionTotal += (puntuacion*puntuacion);
		puntosFlotantes.Point = puntuacion*puntuacion;
		puntosFlotantes.Show();
		puntuacion = 0;
	}
	
	public void UnaPelotaMas() {
		puntuacion++;
	}
	
	void Update () {
		if (ganaste) {
			if (sound) {
				if (sonidoWin == false) {
					sonidoWin = true;
					audio.PlayOneShot(soundWin);
				}		
			}
		}
	}
	
	/// <summary>
	/// Saved progress moves forward only when the level just won is the furthest one reached.
	/// Replaying an earlier level leaves the "level" PlayerPrefs entry unchanged.
	/// </summary>
	void hasGanado() {
		if (ini.nivel == nivelSel) {
			ini.nivel++;
			PlayerPrefs.SetInt("level", ini.nivel);
		}
	}
	
	/// <summary>
	/// Stores the chosen stage on `ini` and loads one of two scene templates, depending on the
	/// stage. A stage outside 1–20 matches no case and nothing loads.
	/// </summary>
	void mandaAPantalla(int stage) {
		switch (stage) {
		case 1 :
			ini.nivelSelec = 1;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 2 :
			ini.nivelSelec = 2;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 3 :
			ini.nivelSelec = 3;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 4 :
			ini.nivelSelec = 4;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 5 :
			ini.nivelSelec = 5;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 6 :
			ini.nivelSelec = 6;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 7 :
			ini.nivelSelec = 7;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 8 :
			ini.nivelSelec = 8;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 9 :
			ini.nivelSelec = 9;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 10 :
			ini.nivelSelec = 10;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 11 :
			ini.nivelSelec = 11;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 12 :
			ini.nivelSelec = 12;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 13 :
			ini.nivelSelec = 13;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 14 :
			ini.nivelSelec = 14;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 15 :
			ini.nivelSelec = 15;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 16 :
			ini.nivelSelec = 16;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 17 :
			ini.nivelSelec = 17;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		case 18 :
			ini.nivelSelec = 18;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
		case 19 :
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			ini.nivelSelec = 19;
			break;
		case 20 :
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			ini.nivelSelec = 20;
			break;
		}
	}
	
	/// <summary>
	/// Ends the cover phase after two seconds; from then on `OnGUI` draws the HUD.
	/// </summary>
	IEnumerator quitaElCartelon() {
		yield return new WaitForSeconds(2.0f);
		cartelonini = false;
	}
}
