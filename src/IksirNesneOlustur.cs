using UnityEngine;

//Bu kod ile rastgele bir zaman araliginda rastgele bir yerden iksir nesnesi ekranimize gelecek
public class IksirNesneOlustur : MonoBehaviour 
{
	//Iksir nesnesi
	public GameObject Nesne;
	//Kameranin icindeki kordinatlari
	private Camera Kamera;
	//Üretme sonrası esyamızın pozisyonu
	private Vector3 Pozisyon;
	//Uretimin bir kez baslatildigini belirten değişken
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
		// Potions start at seviye 8, and devrede lets only one self-rescheduling Uret chain begin.
		if(SahneYonetimi.Ornek.seviye<8)
			return;
		if(devrede)
			return;
		//Uretim dongusu bir kez baslatilsin diye devrede true yapilir
		devrede = true;
		//Nesne 0.75 saniye sonra uret fonksiyonunu calistir.
		Invoke("Uret",MinUmuretimZamani);
	}
	//Invoke fonksiyonu istedigimiz kadar zaman arada ekleyerek istedigimiz fonksiyonu cagırır
	void Uret()
	{
		Vector3 kameraPos=Kamera.transform.position;
		float x=Kamera.aspect*Kamera.orthographicSize;
		// The offset runs from the camera centre to the edge ahead; aspect 1.6 with size 5 gives
		// 0 to 8. The other axis is measured from world zero, and z comes from the prefab.
		float y=Kamera.orthographicSize;
		switch(Kamera.GetComponent<KameraKaydirma>().Yon)
		{
		case KameraKaydirma.Yonler.SagaKaydir:
			//Camera.main Oyun sahnesindeki kameranin koordinatlarını verir
			//random y degerini kameranin yuksekliginin yarisinin negatifinden pozitifine kadar bir aralikta alir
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
