using UnityEngine;

public class SA_Texture : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {

		// Each time you use "renderer.material", Unity duplicates the material and 
		// sends it back to you. Here the renderer gets its own copy of the shared
		// material once, so later accesses work on that copy.
		GetComponent<Renderer>().material = new Material(GetComponent<Renderer>().sharedMaterial);
		
	}

	// API
	// Sets the main texture on the attached rendered material
	//
	// Example: 
	// GetComponent<SA_Texture>().texture = Resources.Load<Texture>("MyTexture");
	public Texture texture {
		
		// Reading material returns the instance made in Awake, so a texture set here changes only
		// this object and not the shared material.
		get {
			return GetComponent<Renderer>().material.mainTexture;
		}
		set {
			GetComponent<Renderer>().material.mainTexture = value;
		}
		
	}
}
