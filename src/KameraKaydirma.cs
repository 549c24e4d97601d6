using UnityEngine;

/*
 * Bu kodumuz kamerayı surekli secilen yonde kaydirir
 */
public class KameraKaydirma : MonoBehaviour 
{
	//Bu enum ile 4 adet yon belirttik ve kameramizin kaymak icin bu 4 yonden birisini
	//secip kaymasini sagladik
	public enum Yonler
	{
		SagaKaydir,
		SolaKaydir,
		YukariKaydir,
		AsagiKaydir
	}
//Diger kodlarin bu koda ulasabilmesi icin statik ornek
	public static KameraKaydirma Ornek
	{
		get;
		set;
	}

	private void Awake()
	{
		// Set in Awake so other scripts can read it from their Start.
		Ornek = this;
	}

	//Kameranin kayma yonu
	public Yonler Yon;
	//Genel Hiz
	public float Hiz = 1f;
	//Kameranin guncel konumu
	private Vector3 Pozisyon;
	
	// Use this for initialization
	void Start () 
	{
		// The position is cached here and Update writes it back every frame, undoing any outside
		// move of the camera.
		Pozisyon = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Movement is Hiz units per second, so at 60 fps with Hiz 1 each frame moves 1/60 of a
		// unit.
		switch(Yon)
		{
			//Kameranın saga hareket ettigi kisim
		case Yonler.SagaKaydir:
			//Her karede pozisyon degerini deltaTime ile hizla carpip gunceller
			Pozisyon.x += Time.deltaTime * Hiz;
			//Sonra kameranin pozisyonunu bulunan degere gore ayarlar (birim/s)
			this.transform.position = Pozisyon;
			break;
			//Kameranın sola hareket ettigi kisim
		case Yonler.SolaKaydir:
			Pozisyon.x -= Time.deltaTime * Hiz;
			this.transform.position = Pozisyon;
			break;
			//Kameranın yukari hareket ettigi kisim
		case Yonler.YukariKaydir:
			Pozisyon.y += Time.deltaTime * Hiz;
			this.transform.position = Pozisyon;
			break;
			//Kameranın asagi hareket ettigi kisim
		case Yonler.AsagiKaydir:
			Pozisyon.y -= Time.deltaTime * Hiz;
			this.transform.position = Pozisyon;
			break;
		}
	}
}
