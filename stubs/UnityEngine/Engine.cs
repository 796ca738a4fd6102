/*
 * Stand-in for the Unity engine (which can't run here): the host's side. A host program registers
 * scenes by name, loads them, gives input and runs frames. Each frame: Start of every new
 * behaviour, FixedUpdate and one physics step, Update, the coroutines whose wait is over, an
 * OnGUI pass for the mouse's drag or release event if there is one, then one Repaint pass
 * (recorded as the frame's screen), then the destroys and the level load asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	/// <summary>One GUI call of a frame: its kind, texture name or text, and rect.</summary>
	public class GuiCall {
		public string kind;
		public string label;
		public Rect rect;

		public override string ToString() {
			return kind + " \"" + label + "\" " + rect;
		}
	}

	public static class Engine {
		public const float deltaTime = 0.02f;
		internal static float time;
		public static bool quit;
		public static Action<string> output = Console.WriteLine;
		public static List<string> log = new List<string>();
		/// <summary>The last frame's screen.</summary>
		public static List<GuiCall> screen = new List<GuiCall>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> porDestruir = new List<GameObject>();
		internal static List<GuiCall> dibujo = new List<GuiCall>();
		internal static string nivelPedido;
		internal static Vector2? clic;
		internal static Vector2? toque;
		internal static KeyCode? tecla;
		internal static Vector2 raton;
		internal static EventType? evento;
		static Dictionary<string, Action> escenas = new Dictionary<string, Action>();
		static List<MonoBehaviour> porDespertar;
		static List<Rutina> rutinas = new List<Rutina>();
		static Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
		static int frames;

		public static void Print(string linea) {
			log.Add(linea);
			output(linea);
		}

		/// <summary>Forgets every object, scene, input and line printed.</summary>
		public static void Reset() {
			foreach (GameObject go in objects) {
				go.destroyed = true;
			}
			objects.Clear();
			escenas.Clear();
			rutinas.Clear();
			porDestruir.Clear();
			log.Clear();
			screen.Clear();
			nivelPedido = null;
			quit = false;
			frames = 0;
			time = 0;
			Suelta();
		}

		public static void RegisterScene(string name, Action build) {
			escenas[name] = build;
		}

		/// <summary>Makes objects as a scene does: Awake runs once all of them are made.</summary>
		public static void Build(Action build) {
			porDespertar = new List<MonoBehaviour>();
			build();
			List<MonoBehaviour> lista = porDespertar;
			porDespertar = null;
			foreach (MonoBehaviour b in lista) {
				if (objects.Contains(b.gameObject) && b.gameObject.activo) {
					Llama(b, "Awake");
				}
			}
		}

		/// <summary>Takes an object out of the scene, as a prefab asset: it is only a template to clone.</summary>
		public static GameObject Prefab(GameObject go) {
			objects.Remove(go);
			return go;
		}

		/// <summary>Every object of the scene, active or not.</summary>
		public static List<GameObject> Objects() {
			return new List<GameObject>(objects);
		}

		public static void LoadScene(string name) {
			foreach (GameObject go in objects.ToArray()) {
				if (!go.keep) {
					go.destroyed = true;
					objects.Remove(go);
				}
			}
			Action build;
			if (escenas.TryGetValue(name, out build)) {
				Build(build);
			}
			else {
				Print("no scene named " + name);
			}
		}

		// Input for the next frame, a GUI point (origin top left) or a screen point (bottom left).
		public static void Click(float x, float y) { clic = new Vector2(x, y); }
		public static void Touch(float x, float y) { toque = new Vector2(x, y); }
		public static void Key(KeyCode key) { tecla = key; }

		/// <summary>Drags the mouse by that many pixels over ten frames, after a frame that starts it, and releases it.</summary>
		public static void Drag(float dx, float dy) {
			for (int i = 0; i <= 10; i++) {
				evento = EventType.MouseDrag;
				raton = i == 0 ? Vector2.zero : new Vector2(dx * 0.01f, dy * 0.01f);
				Frame();
			}
			evento = EventType.MouseUp;
			Frame();
		}

		public static void Run(float seconds) {
			for (float t = 0; t < seconds - 0.001f; t += deltaTime) {
				Frame();
			}
		}

		public static void Frame() {
			time = frames * deltaTime;
			bool nuevo = true;
			while (nuevo) {
				nuevo = false;
				foreach (MonoBehaviour b in Activos()) {
					if (!b.started && Vive(b)) {
						b.started = true;
						nuevo = true;
						Llama(b, "Start");
					}
				}
			}
			Todos("FixedUpdate");
			Physics.Paso();
			Todos("Update");
			foreach (Rutina r in rutinas.ToArray()) {
				if (r.dueno.destroyed) {
					rutinas.Remove(r);
				}
				else if (r.hasta <= time + 0.0001f && rutinas.Remove(r)) {
					Sigue(r);
				}
			}
			if (evento.HasValue) {
				Pinta();
				evento = null;
			}
			Pinta();
			screen = dibujo;
			Suelta();
			foreach (GameObject go in porDestruir) {
				go.destroyed = true;
				objects.Remove(go);
			}
			porDestruir.Clear();
			frames++;
			if (nivelPedido != null) {
				string nivel = nivelPedido;
				nivelPedido = null;
				LoadScene(nivel);
			}
		}

		internal static void Para(MonoBehaviour dueno) {
			rutinas.RemoveAll(r => r.dueno == dueno);
		}

		static void Pinta() {
			dibujo = new List<GuiCall>();
			GUI.skin = null;
			GUI.color = Color.white;
			GUI.backgroundColor = Color.white;
			Todos("OnGUI");
		}

		static void Suelta() {
			clic = null;
			toque = null;
			tecla = null;
			raton = Vector2.zero;
			evento = null;
		}

		internal static List<GameObject> Vivos() {
			return objects.FindAll(o => o.activo && !o.destroyed);
		}

		static bool Vive(MonoBehaviour b) {
			return b.gameObject.activo && !b.gameObject.destroyed;
		}

		static MonoBehaviour[] Activos() {
			return (MonoBehaviour[])Object.FindObjectsOfType(typeof(MonoBehaviour));
		}

		static void Todos(string mensaje) {
			foreach (MonoBehaviour b in Activos()) {
				if (b.started && Vive(b)) {
					Llama(b, mensaje);
				}
			}
		}

		internal static void Despierta(MonoBehaviour b) {
			if (b == null) {
				return;
			}
			if (porDespertar != null) {
				porDespertar.Add(b);
			}
			else if (objects.Contains(b.gameObject)) {
				Llama(b, "Awake");
			}
		}

		static void Llama(MonoBehaviour b, string mensaje) {
			Type tipo = b.GetType();
			string clave = tipo.FullName + "." + mensaje;
			MethodInfo m;
			if (!metodos.TryGetValue(clave, out m)) {
				m = tipo.GetMethod(mensaje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				metodos[clave] = m;
			}
			if (m != null) {
				try {
					m.Invoke(b, null);
				}
				catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}

		/// <summary>Runs a coroutine to its next yield and sets when it goes on.</summary>
		internal static void Sigue(Rutina r) {
			if (!r.pasos.MoveNext()) {
				return;
			}
			WaitForSeconds espera = r.pasos.Current as WaitForSeconds;
			r.hasta = time + (espera != null ? espera.segundos : deltaTime / 2);
			rutinas.Add(r);
		}

		internal static void Dibuja(string kind, string label, Rect rect) {
			dibujo.Add(new GuiCall { kind = kind, label = label, rect = rect });
		}

		internal static bool Pulsa(string kind, string label, Rect rect) {
			Dibuja(kind, label, rect);
			if (clic.HasValue && rect.Contains(clic.Value)) {
				clic = null;
				return true;
			}
			return false;
		}
	}
}
