/*
 * Stand-in for the Unity engine (which can't run here): camera, IMGUI drawn as text, input,
 * screen, time, application and PlayerPrefs, with only the members the game's scripts call.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	/// <summary>A perspective camera looking along its forward axis; screen origin bottom left.</summary>
	public class Camera : Component {
		public float fieldOfView = 60;

		public static Camera main {
			get {
				GameObject go = Engine.Vivos().Find(o => o.tag == "MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		float Focal() {
			return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + l.x / l.z * Focal(), Screen.height / 2f + l.y / l.z * Focal(), l.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 l = new Vector3((position.x - Screen.width / 2f) / Focal() * position.z, (position.y - Screen.height / 2f) / Focal() * position.z, position.z);
			return transform.position + transform.rotation * l;
		}

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 l = new Vector3((position.x - Screen.width / 2f) / Focal(), (position.y - Screen.height / 2f) / Focal(), 1);
			return new Ray(transform.position, transform.rotation * l);
		}
	}

	/// <summary>Each call is recorded as the frame's screen; a button is true in the frame whose click falls in it.</summary>
	public static class GUI {
		public static GUISkin skin;
		public static Color color;
		public static Color backgroundColor;

		static string Nombre(Texture t) {
			return t ? t.name : "";
		}

		public static void DrawTexture(Rect position, Texture image) {
			Engine.Dibuja("DrawTexture", Nombre(image), position);
		}

		public static void Label(Rect position, string text) {
			Engine.Dibuja("Label", text, position);
		}

		public static bool Button(Rect position, Texture image) {
			return Engine.Pulsa("Button", Nombre(image), position);
		}

		public static bool Button(Rect position, string text) {
			return Engine.Pulsa("Button", text, position);
		}

		public static bool RepeatButton(Rect position, Texture image) {
			return Engine.Pulsa("RepeatButton", Nombre(image), position);
		}
	}

	public enum EventType {
		MouseDrag,
		MouseUp,
		Repaint
	}

	public class Event {
		public EventType type;

		public static Event current {
			get { return new Event { type = Engine.evento ?? EventType.Repaint }; }
		}
	}

	public enum KeyCode {
		Escape = 27
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static int touchCount { get { return Engine.toque.HasValue ? 1 : 0; } }

		/// <summary>
		/// The index is ignored here and the one recorded touch is returned, where Unity throws for
		/// an index outside the frame's touches.
		/// </summary>
		public static Touch GetTouch(int index) {
			return new Touch { position = Engine.toque.Value };
		}

		public static bool GetKey(KeyCode key) {
			return Engine.tecla == key;
		}

		/// <summary>The drag's movement this frame, at Unity's default sensitivity of 0.1 a pixel.</summary>
		public static float GetAxis(string axisName) {
			// An axis name other than the two mouse axes gives 0 in this stub, unlike Unity, which
			// throws an ArgumentException for an axis that is not set up.
			return axisName == "Mouse X" ? Engine.raton.x : (axisName == "Mouse Y" ? Engine.raton.y : 0);
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 600 in this stub, unlike Unity, where Screen.width and Screen.height
		/// give the size of the actual window.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public static class Time {
		public static float deltaTime { get { return Engine.deltaTime; } }
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.Print("load level: " + name);
			Engine.nivelPedido = name;
		}

		/// <summary>
		/// Closes nothing in this stub: it logs and sets a flag, where Unity shuts down the running
		/// player.
		/// </summary>
		public static void Quit() {
			Engine.Print("quit");
			Engine.quit = true;
		}

		/// <summary>Opens nothing: prints the URL.</summary>
		public static void OpenURL(string url) {
			Engine.Print("open URL: " + url);
		}
	}

	/// <summary>Kept in a file, so that it survives a restart; UNITY_PLAYERPREFS points it elsewhere.</summary>
	public static class PlayerPrefs {
		static string Ruta() {
			string ruta = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
			if (string.IsNullOrEmpty(ruta)) {
				ruta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unity-standin", "playerprefs.txt");
			}
			return ruta;
		}

		static Dictionary<string, int> Lee() {
			Dictionary<string, int> valores = new Dictionary<string, int>();
			if (File.Exists(Ruta())) {
				foreach (string linea in File.ReadAllLines(Ruta())) {
					string[] partes = linea.Split('=');
					valores[partes[0]] = int.Parse(partes[1]);
				}
			}
			return valores;
		}

		public static int GetInt(string key, int defaultValue) {
			int valor;
			return Lee().TryGetValue(key, out valor) ? valor : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> valores = Lee();
			valores[key] = value;
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, int> par in valores) {
				lineas.Add(par.Key + "=" + par.Value);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Ruta())));
			File.WriteAllLines(Ruta(), lineas);
		}
	}
}
