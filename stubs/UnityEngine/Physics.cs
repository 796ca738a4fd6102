/*
 * Stand-in for the Unity engine's physics (which can't run here): colliders are axis-aligned
 * boxes, size times localScale, centred on the object's position. A ray skips a box that holds
 * its origin, as Unity's does. A Rigidbody falls straight down under gravity until it rests on
 * the box under it, and sleeps while it rests.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
		internal virtual Vector3 Medio() {
			return Vector3.zero;
		}
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;

		internal override Vector3 Medio() {
			Vector3 escala = transform.localScale;
			return new Vector3(size.x * escala.x, size.y * escala.y, size.z * escala.z) / 2;
		}
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
		internal bool dormido;
		internal float velocidad;

		public bool IsSleeping() {
			return dormido;
		}

		public void WakeUp() {
			dormido = false;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public static class Physics {
		const float gravedad = 9.81f;
		const float margen = 0.001f;

		static Collider[] Cajas() {
			return (Collider[])Object.FindObjectsOfType(typeof(Collider));
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			return Lanza(origin, direction, 0, out hitInfo, distance);
		}

		/// <summary>A ray against every box grown by the radius.</summary>
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance) {
			return Lanza(ray.origin, ray.direction, radius, out hitInfo, distance);
		}

		static bool Lanza(Vector3 origen, Vector3 direccion, float radio, out RaycastHit hit, float distancia) {
			hit = new RaycastHit();
			Vector3 d = direccion.normalized;
			bool tocado = false;
			foreach (Collider c in Cajas()) {
				Vector3 centro = c.transform.position;
				Vector3 medio = c.Medio() + new Vector3(radio, radio, radio);
				float entra = 0;
				float sale = distancia;
				bool dentro = true;
				for (int i = 0; i < 3; i++) {
					float min = centro[i] - medio[i];
					float max = centro[i] + medio[i];
					dentro = dentro && origen[i] > min && origen[i] < max;
					if (Math.Abs(d[i]) < 1e-7f) {
						if (origen[i] < min || origen[i] > max) {
							sale = -1;
						}
					}
					else {
						float t1 = (min - origen[i]) / d[i];
						float t2 = (max - origen[i]) / d[i];
						entra = Math.Max(entra, Math.Min(t1, t2));
						sale = Math.Min(sale, Math.Max(t1, t2));
					}
				}
				if (!dentro && entra <= sale && (!tocado || entra < hit.distance)) {
					tocado = true;
					hit.collider = c;
					hit.distance = entra;
				}
			}
			return tocado;
		}

		/// <summary>One step: the lowest bodies first, each falls onto the highest box top under it.</summary>
		internal static void Paso() {
			Collider[] cajas = Cajas();
			List<Rigidbody> cuerpos = new List<Rigidbody>();
			foreach (Collider c in cajas) {
				if (c.rigidbody) {
					cuerpos.Add(c.rigidbody);
				}
			}
			cuerpos.Sort((a, b) => Fondo(a).CompareTo(Fondo(b)));
			foreach (Rigidbody rb in cuerpos) {
				Collider caja = rb.GetComponent<Collider>();
				Vector3 p = rb.transform.position;
				Vector3 m = caja.Medio();
				float fondo = p.y - m.y;
				float apoyo = float.NegativeInfinity;
				foreach (Collider otra in cajas) {
					Vector3 q = otra.transform.position;
					Vector3 n = otra.Medio();
					if (otra != caja && q.y + n.y <= fondo + margen
						&& Math.Abs(p.x - q.x) < m.x + n.x - margen && Math.Abs(p.z - q.z) < m.z + n.z - margen) {
						apoyo = Math.Max(apoyo, q.y + n.y);
					}
				}
				if (fondo - apoyo <= margen) {
					rb.velocidad = 0;
					rb.dormido = true;
				}
				else {
					rb.velocidad += gravedad * Engine.deltaTime;
					rb.dormido = false;
					float nuevo = Math.Max(fondo - rb.velocidad * Engine.deltaTime, apoyo);
					if (nuevo == apoyo) {
						rb.velocidad = 0;
					}
					rb.transform.position = new Vector3(p.x, nuevo + m.y, p.z);
				}
			}
		}

		static float Fondo(Rigidbody rb) {
			return rb.transform.position.y - rb.GetComponent<Collider>().Medio().y;
		}
	}
}
