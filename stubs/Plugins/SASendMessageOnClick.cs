/*
 * Stand-in for the plug-in's share button: llama() stands in for the device's share sheet and
 * prints the share it asks for.
 */
using UnityEngine;

public class SASendMessageOnClick : MonoBehaviour {

	public void llama() {
		print("share: the device's share sheet is asked to share the game");
	}
}
