using UnityEngine;

//Miknatis kodu
//Miknatis ekranda gozukmezse oldurur
public class MiknatisKontrol : MonoBehaviour
{
	/// <summary>
	/// Magnets that leave the view are destroyed. Enemies picking one up call Oldur too.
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
