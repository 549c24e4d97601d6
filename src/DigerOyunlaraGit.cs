/*
 * Opens one of two store addresses through Application.OpenURL, reading the static field at call
 * time, so later changes to it apply.
 */
using UnityEngine;

public class DigerOyunlaraGit : MonoBehaviour 
{
	public static string GenelAdres = "https://play.google.com/store/apps/developer?id=Sample+Studio";
	public static string OzelAdres = "https://play.google.com/store/apps/details?id=com.samplestudio.infinityambulancedriving";

	private static DigerOyunlaraGit _instance;

	public static DigerOyunlaraGit Ornek
	{
		// The first read creates the instance; later reads return that same one.
		get {return _instance ?? (_instance=new DigerOyunlaraGit()); }
	}

	public void GenelAdreseGit()
	{
		Application.OpenURL(GenelAdres);
	}

	public void OzelAdreseGit()
	{
		Application.OpenURL(OzelAdres);
	}
}
