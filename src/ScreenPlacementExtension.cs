/*
 * Extension methods that move a GameObject or Transform to one of nine screen anchors while
 * keeping its depth from the camera. Every overload forwards to DoScreenPlacement and fills in
 * Camera.main when no camera is given and a zero offset when none is given. DoScreenPlacement
 * builds a screen-space point from Screen.width, Screen.height and the offset, converts it with
 * the camera's ScreenToWorldPoint, and writes the result straight to the transform's world
 * position.
 */
using UnityEngine;


public static class ScreenPlacementExtension
{

    /// <summary>
    /// With no camera argument Camera.main is used, so a main-tagged camera must exist at call
    /// time; a zero offset puts the object exactly on the anchor.
    /// </summary>
    public static void ScreenPlacement(this GameObject target, ScreenPosition position)
    {
        DoScreenPlacement(target.transform, position, Vector2.zero, Camera.main);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)
    {
        DoScreenPlacement(target.transform, position, Vector2.zero, renderingCamera);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge)
    {
        DoScreenPlacement(target.transform, position, pixelsFromEdge, Camera.main);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        DoScreenPlacement(target.transform, position, pixelsFromEdge, renderingCamera);
    }

    /// <summary>
    /// The Transform overloads mirror the GameObject ones.
    /// </summary>
    public static void ScreenPlacement(this Transform target, ScreenPosition position)
    {
        DoScreenPlacement(target, position, Vector2.zero, Camera.main);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)
    {
        DoScreenPlacement(target, position, Vector2.zero, renderingCamera);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)
    {
        DoScreenPlacement(target, position, pixelsFromEdge, Camera.main);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        DoScreenPlacement(target, position, pixelsFromEdge, renderingCamera);
    }

    static void DoScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        Vector3 targetPosition = Vector3.zero;

        // ScreenToWorldPoint reads z as a distance in front of the camera, so target z minus
        // camera z keeps the object at its current depth for a camera facing along +z; a camera at
        // z -10 and an object at z 0 give 10.
        float zPosition = - renderingCamera.transform.position.z + target.position.z;
        // Screen space has its origin at the lower left, so on the right and top edges the offset
        // is subtracted to push inward, while middle columns add x and middle rows subtract y;
        // Screen.width / 2 is integer division, so a width of 1081 gives 540.
        switch (position)
        {
            case ScreenPosition.UpperLeft:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(0 + pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.UpperMiddle:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.UpperRight:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.Left:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(0 + pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.Middle:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.Right:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height / 2 - pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.LowerLeft:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(0 + pixelsFromEdge.x, 0 + pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.LowerMiddle:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + pixelsFromEdge.x, 0 + pixelsFromEdge.y, zPosition));
                break;
            case ScreenPosition.LowerRight:
                targetPosition = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, 0 + pixelsFromEdge.y, zPosition));
                break;
        }
        // A position value matched by no case leaves targetPosition at zero, so the object goes to
        // the world origin.
        target.position = targetPosition;
    }
}
