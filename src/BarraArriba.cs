/*
 * Draws the in-level heads-up display with Unity's immediate-mode GUI and keeps the score. Each
 * frame it shows one of three screens: play, out of moves, or target reached. The board builder
 * first calls tomaValores to copy level settings from the ObjetoConInfo on the InfoObject object.
 * For each cleared group it then calls Empieza, followed by one UnaPelotaMas per removed item, and
 * a coroutine later adds the square of that count to the total. Winning raises the saved unlocked
 * level once, and the Next button picks the following level's scene through mandaAPantalla.
 */
using UnityEngine;
using System.Collections;
 
[RequireComponent(typeof(AudioSource))]
public class BarraArriba : MonoBehaviour {

	public Texture fondoRosa;
	public ScaledRect lupaGrande;
	public ScaledRect rectanguloNivel;
	public Texture imgLupagrande;
	public ScaledRect lupaPeque;
	public Texture imgLupapeque;
	private MouseOrbitC camaraScript;
	public GUISkin sameSkin;
	public AudioClip impact;
	public GameObject iniciaNivel;
	private ObjetoConInfo ini;

	
	private bool termino=false;
	public int puntuacion=0;
	public int puntuacionTotal = 0;
	public int temporizador = 0;
	public bool tempoActivado = false;
	private bool musica = true;
	private bool sound = true;


	public ScaledRect cuadroPuntuador;
	public Texture puntuador;
	public int puntNecesaria;
	public ScaledRect rectanguloMovimientos;
	private int nivelSel;
	public ScaledRect rectanguloFinMarco;
	public ScaledRect rectanguloFinResultado;
	public ScaledRect rectanguloFinPuntuacion;
	public ScaledRect rectanguloFinNext;
	public ScaledRect rectCuantosPuntos;
	public ScaledRect rectCuantosMoves;
	public GUISkin skinmini;
	public Texture imgExito;
	public Texture imgFallo;
	/// <summary>
	/// Moves left. The board builder subtracts one per cleared group, and at 0 or below OnGUI shows
	/// the fail screen unless the target is already met.
	/// </summary>
	public int movimientos;
	public Texture imgNext;
	public Texture imgTry;
	public ScaledRect rectMusic;
	public ScaledRect rectSound;
	public ScaledRect rectExit;
	public Texture imgMusicSi;
	public Texture imgSoundSi;
	public Texture imgMusicNo;
	public Texture imgSoundNo;
	public Texture imgExit;
	private bool sonidoWin=false;
	public AudioClip soundWin;

	private PointC puntosFlotantes;
	// Use this for initialization
	void Start () {
		camaraScript = GetComponent<MouseOrbitC>();
		puntosFlotantes = GetComponent<PointC>();
	}
	
	/// <summary>
	/// Must run before the first OnGUI pass that reads ini. It looks up the object named InfoObject
	/// and copies the level number, audio flags, target score and move budget into this component.
	/// </summary>
	public void tomaValores(){
		iniciaNivel = GameObject.Find("InfoObject");
		ini = iniciaNivel.GetComponent<ObjetoConInfo>();
		nivelSel = ini.nivelSelec;
		musica = ini.musica;
		sound = ini.sound;
		puntNecesaria = ini.puntuacionNecesaria;
		movimientos = ini.movimientos;
	}

	void OnGUI () {
		// The win check comes first, so a last move that reaches the target wins even if it also
		// used up the final move.
		if(puntNecesaria > puntuacionTotal){
			if(movimientos>0){
				GUI.skin=sameSkin;
				GUI.DrawTexture(cuadroPuntuador, fondoRosa);
				GUI.Label (cuadroPuntuador, ""+puntuacionTotal);


				GUI.DrawTexture(rectanguloNivel, fondoRosa);
				GUI.Label (rectanguloNivel, "Level "+nivelSel);


				//lupone Grande
				GUI.backgroundColor = Color.clear;
				// RepeatButton returns true on every frame it is held, so the zoom keeps changing
				// while it is pressed.
				if(GUI.RepeatButton(lupaGrande, imgLupagrande)){camaraScript.decrementaDistancia();}
			
				//lupita peque
				if(GUI.RepeatButton(lupaPeque, imgLupapeque)){camaraScript.incrementaDistancia();}

				GUI.DrawTexture(rectanguloMovimientos, fondoRosa);
				GUI.Label (rectanguloMovimientos, ""+movimientos);

				GUI.backgroundColor = Color.clear;
				if(musica){
					if(GUI.Button(rectMusic, imgMusicSi)){
						ini.ApagaAudio();
						musica = false;
						ini.musica = false;
					}
				}
				else{
					if(GUI.Button(rectMusic, imgMusicNo)){
						ini.EnciendeAudio();
						musica = true;
						ini.musica = true;
					}
				}

				if(sound){
					// Only the flags change here. The board builder reads ini.sound before playing
					// its pop, and Update below reads the local copy.
					if(GUI.Button(rectSound, imgSoundSi)){
						sound = false;
						ini.sound = false;
					}
				}
				else{
					if(GUI.Button(rectSound, imgSoundNo)){
						sound = true;
						ini.sound = true;
					}
				}

				if(GUI.Button(rectExit, imgExit)){Application.LoadLevel("Inicio");}

				GUI.skin = skinmini;
				GUI.Label(rectCuantosMoves, "moves");
				GUI.Label(rectCuantosPuntos, puntNecesaria+" points");
			}
			else {

				GUI.skin = sameSkin;
				GUI.DrawTexture(rectanguloFinMarco, fondoRosa);
				GUI.DrawTexture(rectanguloFinResultado, imgFallo);
				GUI.Label (rectanguloFinPuntuacion, ""+puntuacionTotal);
				
				GUI.backgroundColor = Color.clear;
				if(GUI.Button(rectanguloFinNext, imgTry)){
					ini.MiraAnuncio();
					Application.LoadLevel("PlantillaStage3dRenueva");
				}
			}
		}
		else{

			GUI.skin = sameSkin;
			// OnGUI can run several times per frame, so termino makes the level unlock happen only
			// once.
			if(termino == false){
				hasGanado();
				termino = true;
			}
			GUI.DrawTexture(rectanguloFinMarco, fondoRosa);
			GUI.DrawTexture(rectanguloFinResultado, imgExito);
			GUI.Label (rectanguloFinPuntuacion, ""+puntuacionTotal);
			
			GUI.backgroundColor = Color.clear;
			if(GUI.Button(rectanguloFinNext, imgNext)){
				ini.MiraAnuncio();
				mandaAPantalla(ini.nivelSelec+1);
			}
		}
	}

	/// <summary>
	/// Opens a 0.2 second window in which UnaPelotaMas calls add to puntuacion. The board builder
	/// calls this before removing items, so the count is complete when the coroutine scores it.
	/// </summary>
	public void Empieza(){
		tempoActivado = true;
		StartCoroutine(TerminaDeContar());
	}

	IEnumerator TerminaDeContar(){
        yield return new WaitForSeconds(0.2f);
		tempoActivado = false;
		temporizador = 0;
		// The score is the square of the group size: removing 4 items adds 16 and removing 5 adds
		// 25, so larger groups pay more per item.
		puntuacionTotal = puntuacionTotal + puntuacion*puntuacion;
		puntosFlotantes.Point = puntuacion*puntuacion;
		puntosFlotantes.Show();
		puntuacion = 0;
	}

	public void UnaPelotaMas(){
		puntuacion=puntuacion+1;
	}
	
	// Update is called once per frame
	void Update () {
		// Waits for termino so that hasGanado has run, and sonidoWin stops the clip from replaying
		// on later frames. With sound off nothing plays.
		if(puntNecesaria <= puntuacionTotal && termino && sound && sonidoWin==false){
			sonidoWin = true;
			audio.PlayOneShot(soundWin);
		}
	}

	private void hasGanado(){
		// Only the highest unlocked level advances saved progress; replaying an earlier level
		// leaves ini.nivel and the "level" preference unchanged.
		if(ini.nivel == nivelSel){
			ini.nivel++;
			PlayerPrefs.SetInt("level", ini.nivel);
		}
	}

	/// <summary>
	/// Sets the selected level on ini and loads one of two board scenes for it: for example, 5
	/// loads PlantillaStage3dRenueva and 6 loads PlantillaStage3dOrdenaConLista. Numbers outside 1
	/// to 20 match no case, so nothing loads.
	/// </summary>
	private void mandaAPantalla(int stage){
		switch (stage){
			case 1: ini.nivelSelec = 1;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 2: ini.nivelSelec = 2;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		    case 3: ini.nivelSelec = 3;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		    case 4: ini.nivelSelec = 4;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 5: ini.nivelSelec = 5;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 6: ini.nivelSelec = 6;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		    case 7: ini.nivelSelec = 7;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
		    case 8: ini.nivelSelec = 8;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 9: ini.nivelSelec = 9;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 10: ini.nivelSelec = 10;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 11: ini.nivelSelec = 11;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 12: ini.nivelSelec = 12;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 13: ini.nivelSelec = 13;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 14: ini.nivelSelec = 14;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 15: ini.nivelSelec = 15;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 16: ini.nivelSelec = 16;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 17: ini.nivelSelec = 17;
			Application.LoadLevel("PlantillaStage3dOrdenaConLista");
			break;
			case 18: ini.nivelSelec = 18;
			Application.LoadLevel("PlantillaStage3dRenueva");
			break;
			case 19: Application.LoadLevel("PlantillaStage3dOrdenaConLista"); ini.nivelSelec = 19;
			break;
			case 20: Application.LoadLevel("PlantillaStage3dOrdenaConLista"); ini.nivelSelec = 20;
			break;
		}
	}
}
