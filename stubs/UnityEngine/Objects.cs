/*
 * Stand-in for the Unity engine (which can't run here): objects, components and behaviours, with
 * only the members the game's scripts call. Engine.cs runs their messages and coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned here: a component throws on the cast, where Unity
			// clones the component's whole object and returns the copied component.
			return ((GameObject)original).Clona(position, rotation);
		}

		/// <summary>Like Unity's, the object goes at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			// A component passed here throws on the cast, where Unity removes just that component.
			Engine.porDestruir.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).keep = true;
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> hallados = new List<Object>();
			foreach (GameObject go in Engine.Vivos()) {
				foreach (Component c in go.components) {
					if (type.IsInstanceOfType(c)) {
						hallados.Add(c);
					}
				}
			}
			// Only components are gathered, so asking for GameObject gives an empty array, unlike
			// Unity.
			Object[] lista = (Object[])Array.CreateInstance(type, hallados.Count);
			hallados.CopyTo(lista);
			return lista;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool activo = true;
		internal bool keep;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Pon(transform);
			Engine.objects.Add(this);
		}

		/// <summary>An inactive object gets no messages, is not found and takes no part in physics.</summary>
		public bool active {
			get { return activo; }
			set { activo = value; }
		}

		public static GameObject Find(string name) {
			return Engine.Vivos().Find(o => o.name == name);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component {
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		internal Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(r.tipo) == null) {
					AddComponent(r.tipo);
				}
			}
			Component c = (Component)Activator.CreateInstance(type);
			Pon(c);
			Engine.Despierta(c as MonoBehaviour);
			return c;
		}

		void Pon(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		internal GameObject Clona(Vector3 position, Quaternion rotation) {
			GameObject copia = new GameObject(name + "(Clone)");
			copia.tag = tag;
			copia.activo = activo;
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			copia.transform.localScale = transform.localScale;
			foreach (Component c in components) {
				if (!(c is Transform)) {
					// Each copy is shallow: its fields still point at the original's components
					// and objects, where Unity repoints references inside the cloned object to the
					// copy.
					copia.Pon(c.Copia());
				}
			}
			foreach (Component c in copia.components) {
				Engine.Despierta(c as MonoBehaviour);
			}
			return copia;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Copia() {
			Component c = (Component)MemberwiseClone();
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null) {
				b.started = false;
			}
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) {
			Engine.Print("" + message);
		}

		/// <summary>Runs the routine at once up to its first yield, as Unity does.</summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Sigue(new Rutina { dueno = this, pasos = routine });
		}

		public void StopAllCoroutines() {
			Engine.Para(this);
		}
	}

	class Rutina {
		public MonoBehaviour dueno;
		public IEnumerator pasos;
		public float hasta;
	}

	public sealed class WaitForSeconds {
		internal float segundos;

		public WaitForSeconds(float seconds) {
			segundos = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		internal Type tipo;

		public RequireComponent(Type requiredComponent) {
			tipo = requiredComponent;
		}
	}

	/// <summary>Plays nothing: it prints what would be heard.</summary>
	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			Engine.Print("music starts: " + (clip ? clip.name : ""));
		}

		public void Stop() {
			Engine.Print("music stops");
		}

		public void PlayOneShot(AudioClip clip) {
			Engine.Print("sound: " + (clip ? clip.name : ""));
		}
	}

	/// <summary>Blank named placeholders for the editor's assets.</summary>
	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class GUISkin : Object {
	}
}
