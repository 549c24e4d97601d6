using UnityEngine;

//Bu kod ile rastgele bir zaman araliginda rastgele bir yerden kalkan nesnesi ekranimize gelecek
public class KalkanNesneOlustur : MonoBehaviour 
{
	//Kalkan nesnesi
	public GameObject Nesne;
	//Kameranin icindeki kordinatlari
	private Camera Kamera;
	//Kalkan sonrası pozisyon
	private Vector3 Pozisyon;
	//Kalkan uretiminin baslatildigini belirten değişken
	private bool devrede;
	// Random degerini max ve min eder
	public float MinUmuretimZamani = 0.75f;
	public float MaxUmuretimZamani = 2f;
	
	// Use this for initialization
	void Start () 
	{
		Kamera=Camera.main;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shields start at seviye 3. devrede prevents a second Invoke chain, because Uret
		// schedules its own next call after 0.75 to 2 seconds.
		if(SahneYonetimi.Ornek.seviye<3)
			return;
		if(devrede)
			return;
		//Kalkan uretiminin bir kez baslatilmasi kontrolu
		devrede = true;
		//Kalkanı 0.75 saniye sonra uret
		Invoke("Uret",MinUmuretimZamani);
	}
	void Uret()
	{
		Vector3 kameraPos=Kamera.transform.position;
		float x=Kamera.aspect*Kamera.orthographicSize;
		// Random.Range(0, x) runs from the camera centre to the view edge, and Random.Range(0, y)
		// the same way vertically.
		float y=Kamera.orthographicSize;
		switch(Kamera.GetComponent<KameraKaydirma>().Yon)
		{
		case KameraKaydirma.Yonler.SagaKaydir:
			Pozisyon=new Vector3(kameraPos.x+Random.Range(0,x),Random.Range(-y,y),Nesne.transform.position.z);
			break;
		case KameraKaydirma.Yonler.SolaKaydir:
			Pozisyon=new Vector3( kameraPos.x-Random.Range(0,x),Random.Range(-y,y),Nesne.transform.position.z);
			break;
		case KameraKaydirma.Yonler.YukariKaydir:
			Pozisyon=new Vector3(Random.Range(-x,x),kameraPos.y+Random.Range(0,y),Nesne.transform.position.z);
			break;
		case KameraKaydirma.Yonler.AsagiKaydir:
			Pozisyon=new Vector3(Random.Range(-x,x),kameraPos.y-Random.Range(0,y),Nesne.transform.position.z);
			break;
		}
//Instantiate= bir objeyi ekrana olustur demek.
		Instantiate(Nesne, Pozisyon, Quaternion.identity);

//0.75-2 sn sonra Uret tekrar cagrilir
		Invoke("Uret", Random.Range(MinUmuretimZamani,MaxUmuretimZamani));
	}
}
