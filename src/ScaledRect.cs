/*
 * Describes a rectangle as percentages of a container. The implicit conversion scales it against
 * the full screen, so ScaledRect fields can be passed straight to GUI calls that take a Rect.
 */
using UnityEngine;

[System.Serializable]
public class ScaledRect
{
	public float left;
	public float top;
	public float width;
	public float height;
	
	public ScaledRect(float left, float top, float width, float height)
	{
		this.left = left;
		this.top = top;
		this.width = width;
		this.height = height;
	}
	
	public Rect RelativeRect(float offsetLeft, float offsetTop, float totalWidth, float totalHeight)
	{
		// For example, left 10 in an 800-wide area with offset 0 gives x 80; width 25 there gives
		// 200.
		float calcLeft = offsetLeft + left * totalWidth/100;
		float calcTop = offsetTop + top * totalHeight/100;
		float calcWidth = width * totalWidth/100;
		float calcHeight = height * totalHeight/100;
		return new Rect(calcLeft, calcTop, calcWidth, calcHeight);
	}
	
	public Rect RelativeRect(Rect relativeRect)
	{
		return RelativeRect(relativeRect.x, relativeRect.y, relativeRect.width, relativeRect.height);
	}
	
	public static implicit operator Rect(ScaledRect scaledRect)
	{
		return scaledRect.RelativeRect(0, 0, Screen.width, Screen.height);
	}
}
