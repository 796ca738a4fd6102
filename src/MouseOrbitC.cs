/*
 * Orbits the camera around target. x and y hold yaw and pitch in degrees, seeded from the starting
 * rotation. OnGUI records that a mouse drag has started, until the mouse button is released, and
 * Update applies the mouse axes only in that case. The camera is then placed distance units back
 * along its rotated forward axis from the target. The zoom methods change distance by one step
 * within fixed bounds and reposition at once.
 */
using UnityEngine;

public class MouseOrbitC : MonoBehaviour
{

	// Public member data
	public Transform target;
	public float distance = 10.0f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	
	/// <summary>
	/// Public so ToucherTut can measure how far the player has turned the camera.
	/// </summary>
	public float x;
	public float y;
	private bool isDrog;
	// Use this for initialization
	void Start ()
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		
		if (rigidbody) {
			// Frozen so that physics cannot rotate the camera against the orbit angles.
			rigidbody.freezeRotation = true;
		}
	}
	void OnGUI(){
		//si esta arrastrando puede mover la camara si no no
		if (Event.current.type == EventType.MouseDrag) {
			// Stays set through the Layout and Repaint events that follow in the same frame, so
			// Update still sees it on its next run.
			isDrog = true;
		} else if (Event.current.type == EventType.MouseUp) {
			isDrog = false;
		}
	}
	
	void Update(){
		if(target && isDrog){
			x += Input.GetAxis("Mouse X") * xSpeed * Time.deltaTime;
			y -= Input.GetAxis("Mouse Y") * ySpeed * Time.deltaTime;
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			
			transform.rotation = Quaternion.Euler(y, x, 0);
			transform.position = Quaternion.Euler(y, x, 0) * new Vector3(0.0f, 0.0f, -distance) + target.position;
		}
	}
	
	/// <summary>
	/// Wraps the angle by a single turn and then clamps it; for example, 370 becomes 10 before
	/// clamping to the -20 to 80 pitch range.
	/// </summary>
	static float ClampAngle (float angle, float min, float max) {
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
	
	public void incrementaDistancia(){
		// Steps past the bound by one, so distance tops out at 25 and bottoms out at 5 when moved
		// from whole numbers.
		if (distance <= 24) {
			distance++;
			transform.rotation = Quaternion.Euler(y, x, 0);
			transform.position = Quaternion.Euler(y, x, 0) * new Vector3(0.0f, 0.0f, -distance) + target.position;
		}
	}
	
	public void decrementaDistancia(){
		if (distance >= 6) {
			distance--;
			transform.rotation = Quaternion.Euler(y, x, 0);
			transform.position = Quaternion.Euler(y, x, 0) * new Vector3(0.0f, 0.0f, -distance) + target.position;
		}
	}
}
