using UnityEngine;

//Kalkan kodu
//Kalkan ekranda gozukmezse oldurur
public class KalkanKontrol : MonoBehaviour 
{

	/// <summary>
	/// The shield is removed once it scrolls off screen. Pickups call Oldur directly.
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
