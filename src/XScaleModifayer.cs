/*
 * Scales the object uniformly so its on-screen width becomes XMaxSize percent of Screen.width, in
 * Awake and, unless calulateStartOnly is set, on every FixedUpdate.
 */
using UnityEngine;

public class XScaleModifayer : MonoBehaviour {

	public bool scaleDownOnly = false;
	public bool calulateStartOnly = false;
	public float  XMaxSize = 10;


	void Awake () {	
		Calculate ();
	}

	void FixedUpdate () {
		if (!calulateStartOnly) {
			Calculate ();
		}
	}

	public void Calculate (){
		Rect objectScreenSize = PreviewScreenUtil.getObjectBounds (this.gameObject);

		float sizePixel = (Screen.width/100f)*XMaxSize;

		if (objectScreenSize.width <sizePixel&&scaleDownOnly) {
			return;
		}
		// Example: a width of 800 and XMaxSize 10 give 80 pixels; a 160-pixel-wide object gets
		// factor 0.5.
		float factor = sizePixel/objectScreenSize.width;
		transform.localScale = transform.localScale*factor;	
	}
}
