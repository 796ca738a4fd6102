/*
 * Starts the game on the engine stand-in and plays it from typed commands, one a line:
 * show, click NAME, click X Y, touch X Y, drag DX DY, key escape, wait SECONDS, quit.
 * GUI points have their origin top left; screen points (touch, show's objects) bottom left.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	static string ultima;
	static int veces;

	public static void Main () {
		// repeated lines are shown once with their count, as Unity's console collapses them
		Engine.output = linea => {
			if (linea == ultima) {
				veces++;
				return;
			}
			Suelta();
			ultima = linea;
			veces = 1;
		};
		Escenas.Registra();
		Escenas.Arranca();
		Suelta();
		string linea;
		while (!Engine.quit && (linea = Console.ReadLine()) != null && Ejecuta(linea)) {
			Suelta();
		}
		Suelta();
	}

	static bool Ejecuta (string linea) {
		string[] p = linea.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float a = 0, b = 0;
		bool numeros = p.Length == 3 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out a)
			&& float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out b);
		if (p.Length == 0) {
			return true;
		}
		if (p[0] == "show") {
			Muestra();
		}
		else if (p[0] == "click" && numeros) {
			Engine.Click(a, b);
			Pasa();
		}
		else if (p[0] == "click" && p.Length > 1) {
			Pulsa(linea.Substring(linea.IndexOf("click") + 5).Trim());
		}
		else if (p[0] == "touch" && numeros) {
			Engine.Touch(a, b);
			Pasa();
		}
		else if (p[0] == "drag" && numeros) {
			Engine.Drag(a, b);
			Pasa();
		}
		else if (p[0] == "key" && p.Length == 2 && p[1] == "escape") {
			Engine.Key(KeyCode.Escape);
			Pasa();
		}
		else if (p[0] == "wait" && p.Length == 2 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out a)) {
			Engine.Run(a);
		}
		else if (p[0] == "quit") {
			return false;
		}
		else {
			Console.WriteLine("unknown command: " + linea);
		}
		return true;
	}

	static void Suelta () {
		if (ultima != null) {
			Console.WriteLine(veces > 1 ? ultima + " (x" + veces + ")" : ultima);
		}
		ultima = null;
	}

	/// <summary>The input's frame and one more, so that a scene asked for is loaded and drawn.</summary>
	static void Pasa () {
		Engine.Frame();
		if (!Engine.quit) {
			Engine.Frame();
		}
	}

	/// <summary>Clicks the middle of the last screen's button with that texture name or text, the last drawn (on top) if several.</summary>
	public static bool Pulsa (string nombre) {
		for (int i = Engine.screen.Count - 1; i >= 0; i--) {
			GuiCall g = Engine.screen[i];
			if (g.kind.EndsWith("Button") && g.label == nombre) {
				Engine.Click(g.rect.x + g.rect.width / 2, g.rect.y + g.rect.height / 2);
				Pasa();
				return true;
			}
		}
		Console.WriteLine("no button \"" + nombre + "\" on the screen");
		return false;
	}

	static void Muestra () {
		Console.WriteLine("screen:");
		foreach (GuiCall g in Engine.screen) {
			Console.WriteLine("  " + g);
		}
		Console.WriteLine("objects (position, screen point):");
		Camera cam = Camera.main;
		foreach (GameObject go in Engine.Objects()) {
			if (!go.active) {
				continue;
			}
			string punto = "";
			if (cam) {
				Vector3 s = cam.WorldToScreenPoint(go.transform.position);
				if (s.z > 0 && s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height) {
					punto = string.Format(CultureInfo.InvariantCulture, " ({0:F0}, {1:F0})", s.x, s.y);
				}
			}
			Console.WriteLine("  " + go.name + " " + go.transform.position + punto);
		}
	}
}
