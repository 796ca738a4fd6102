/*
 * Constants naming the four cloud data slots, numbered 0 to 3.
 */
using UnityEngine;

public static class GoogleCloudSlot
{
	public const int SLOT_0 = 0;
	public const int SLOT_1 = 1;
	public const int SLOT_2 = 2;
	public const int SLOT_3 = 3;
}
