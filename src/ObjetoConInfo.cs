/*
 * Lives on the persistent InfoObject that every screen finds. It holds the highest unlocked level
 * (saved under "level"), the level chosen, the music and sound flags, and the values of the level
 * being played, which defineValores sets from nivelSelec. It owns the music's AudioSource.
 */
using UnityEngine;

[RequireComponent(typeof (AudioSource))]
public class ObjetoConInfo : MonoBehaviour {

	public int nivel = 1;
	public int nivelSelec = 1;
	public bool musica = true;
	public bool sound = true;
	public int puntuacionNecesaria = 0;
	public int movimientos = 0;
	public int tamMatriz = 3;
	public int numColores = 3;

	void Awake () {
		DontDestroyOnLoad(gameObject);
		nivel = PlayerPrefs.GetInt("level", 1);
		audio.Play();
	}

	public void defineValores () {
		// el nivel 1 es el tutorial de 2x2x2; luego 3x3x3 hasta el 8, 4x4x4 hasta el 15 y 5x5x5
		if (nivelSelec == 1) {
			tamMatriz = 2;
		}
		else {
			tamMatriz = 3 + (nivelSelec - 2) / 7;
		}
		if (nivelSelec < 6) {
			numColores = 3;
		}
		else {
			numColores = 4;
		}
		// solo PlantillaStage3dRenueva las usa: 50 puntos por movimiento, que con parejas de 4 puntos no se alcanzan
		movimientos = 10 + nivelSelec;
		puntuacionNecesaria = 50 * movimientos;
	}

	public void ApagaAudio () {
		audio.Stop();
	}

	public void EnciendeAudio () {
		audio.Play();
	}

	public void MiraAnuncio () {
		AnuncioIntersticial.Muestra();
	}
}
