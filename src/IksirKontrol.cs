using UnityEngine;

//Iksir kodu
//Iksir ekranda gozukmezse oldurur
public class IksirKontrol : MonoBehaviour 
{
	/// <summary>
	/// The potion is destroyed when it leaves the view, so missed ones don't pile up.
	/// </summary>
	void OnBecameInvisible()
	{
		Oldur();
	}

	public void Oldur()
	{
		DestroyObject(this.gameObject);
	}
}
