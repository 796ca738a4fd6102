// Starts the game as the example does, on a fresh engine and a temporary PlayerPrefs file, and
// plays it: buttons by name, taps on items, frames.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Juego {

	public static ObjetoConInfo Arranca (int nivelGuardado = 0) {
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"));
		if (nivelGuardado > 0) {
			PlayerPrefs.SetInt("level", nivelGuardado);
		}
		return Reinicia();
	}

	/// <summary>A restart of the program, with the same PlayerPrefs.</summary>
	public static ObjetoConInfo Reinicia () {
		Engine.Reset();
		Engine.output = linea => { };
		Escenas.Registra();
		Escenas.Arranca();
		return En<ObjetoConInfo>("InfoObject");
	}

	public static T En<T> (string objeto) where T : Component {
		return GameObject.Find(objeto).GetComponent<T>();
	}

	public static void Pulsa (string nombre) {
		Assert.True(Program.Pulsa(nombre), nombre);
	}

	public static bool EnPantalla (string texto) {
		return Engine.screen.Exists(g => g.label == texto);
	}

	public static Rect Rect (string texto) {
		return Engine.screen.FindLast(g => g.label == texto).rect;
	}

	public static int Veces (string linea) {
		return Engine.log.FindAll(l => l == linea).Count;
	}

	public static void Toca (GameObject item) {
		Vector3 punto = Camera.main.WorldToScreenPoint(item.transform.position);
		Engine.Touch(punto.x, punto.y);
		Engine.Frame();
	}

	public static void Cerca (Vector3 esperado, Vector3 real) {
		Assert.True((esperado - real).magnitude < 0.01f, esperado + " != " + real);
	}

	/// <summary>Level select, then that level's button.</summary>
	public static void Juega (int nivel) {
		Pulsa("imgPlay");
		Pulsa("" + nivel);
	}

	/// <summary>Two colours that never touch their own: no group anywhere.</summary>
	public static int Tablero (Vector3 p) {
		return 2 + (int)Math.Round(p.x + p.y + p.z + 10) % 2;
	}

	public static GameObject Item (System.Collections.Generic.List<GameObject> lista, float x, float y, float z) {
		return lista.Find(i => (i.transform.position - new Vector3(x, y, z)).magnitude < 0.01f);
	}
}
