/*
 * Stand-in for the ad plug-in: shows no ad, prints that an interstitial was shown.
 */
using UnityEngine;

public static class AnuncioIntersticial {

	public static void Muestra() {
		MonoBehaviour.print("ad: interstitial shown");
	}
}
