using System;
using UnityEngine;
using Random = UnityEngine.Random;

//This component is used to scale down a texture that are larger than XMaxSize% of the screen
public class XScaleModifayer : MonoBehaviour {
	
	public bool scaleDownOnly;
	public bool calulateStartOnly;
	
	public float XMaxSize=10;       //This is how many percent of the screen the texture is alowed to span.

	void Awake () {
		Calculate ();
	}
	
	void FixedUpdate () {
		if (calulateStartOnly){
			return;
		}

		Calculate ();
	}
	
	
	public void Calculate(){
				

		Rect objectBounds = PreviewScreenUtil.getObjectBounds(gameObject);
		
		// A screen 800 wide with XMaxSize 10 gives 80 pixels. Bounds 160 wide then give a factor
		// of 0.5.
		float XMaxSizeInPixel = (Screen.width/100f)*XMaxSize;
		
		// Without scaleDownOnly, narrower objects are scaled up to the limit as well.
		if (objectBounds.width<XMaxSizeInPixel && scaleDownOnly) 
		    return;
		    
		float scaleFactor = XMaxSizeInPixel/objectBounds.width;
		
		transform.localScale=transform.localScale*scaleFactor;
		
	}
}
