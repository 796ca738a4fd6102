/*
 * Stand-in for the plug-in's screen bounds helper: the object's box (at its position, its
 * localScale across) projected through Camera.main to a screen rect.
 */
using UnityEngine;

public static class PreviewScreenUtil {

	public static Rect getObjectBounds(GameObject go) {
		Vector3 centro = go.transform.position;
		Vector3 medio = go.transform.localScale / 2;
		float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
		for (int i = 0; i < 8; i++) {
			Vector3 esquina = centro + new Vector3((i & 1) == 0 ? -medio.x : medio.x, (i & 2) == 0 ? -medio.y : medio.y, (i & 4) == 0 ? -medio.z : medio.z);
			Vector3 punto = Camera.main.WorldToScreenPoint(esquina);
			minX = System.Math.Min(minX, punto.x);
			minY = System.Math.Min(minY, punto.y);
			maxX = System.Math.Max(maxX, punto.x);
			maxY = System.Math.Max(maxY, punto.y);
		}
		return new Rect(minX, minY, maxX - minX, maxY - minY);
	}
}
