/*
 * Switches to full screen at the set width and height on Awake.
 */
using UnityEngine;

public class FullEkran : MonoBehaviour 
{
    public int ArkaplanGenislik;
    public int ArkaplanYukseklik;

	void Awake ()
    {
		Screen.SetResolution(ArkaplanGenislik, ArkaplanYukseklik, true);
	}
}
