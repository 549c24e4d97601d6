using UnityEngine;

//Bu kod ile rastgele bir zaman araliginda rastgele bir yerden dusman nesnesi ekranimize gelecek
public class DusmanOlustur : MonoBehaviour 
{
	//Uretilecek dusman nesnesi
	public GameObject Nesne;
	//Kameranin icindeki kordinatlari
	private Camera Kamera;
	//Random urettiğimiz şekillerin dogma noktasi yani uretecegi yer
	public GameObject DogmaNoktasi;
	//Üretme sonrası cismimizin pozisyonu
	private Vector3 Pozisyon;	
	//Uretimin bir kez baslatildigini belirten değişken
	private bool devrede;
	// Random degerini max ve min eder
	public float MinUmuretimZamani = 0.75f;
	public float MaxUmuretimZamani = 2f;
	public int zpoz=-1;
	
	// Use this for initialization
	void Start () 
	{
		Kamera=Camera.main;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Spawning begins at seviye 2. After that, devrede stops Update from starting a second
		// chain, since Uret reschedules itself.
		if(SahneYonetimi.Ornek.seviye<2)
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
		float x=Kamera.aspect*Kamera.orthographicSize;
		float y=Kamera.orthographicSize;
		switch(Kamera.GetComponent<KameraKaydirma>().Yon)
		{
		// Spawns stay 0.5 inside the view edge, so orthographicSize 5 gives y between -4.5 and
		// 4.5. This y is measured from world zero, not from the camera's y.
		case KameraKaydirma.Yonler.SagaKaydir:
			//random y degerini kameranin yuksekliginin yarisinin negatifinden 
			//pozitifine kadar bir aralikta alir
			y=Kamera.orthographicSize-0.5f;
			//Pozisyon isimli degiskenimize Nesnelerin dogma noktasını veriyoruz
			Pozisyon=new Vector3(DogmaNoktasi.transform.position.x+0.5f,Random.Range(-y,y),zpoz);
			break;
		case KameraKaydirma.Yonler.SolaKaydir:
			y=Kamera.orthographicSize-0.5f;
			Pozisyon=new Vector3(DogmaNoktasi.transform.position.x+0.5f,Random.Range(-y,y),zpoz);
			break;
		case KameraKaydirma.Yonler.YukariKaydir:
			x=Kamera.aspect*Kamera.orthographicSize-0.5f;
			Pozisyon=new Vector3(Random.Range(-x,x),DogmaNoktasi.transform.position.y+0.5f,zpoz);
			break;
		case KameraKaydirma.Yonler.AsagiKaydir:
			x=Kamera.aspect*Kamera.orthographicSize-0.5f;
			Pozisyon=new Vector3(Random.Range(-x,x),DogmaNoktasi.transform.position.y+0.5f,zpoz);
			break;
		}
//Instantiate= bir objeyi ekrana olustur demek.
		Instantiate(Nesne, Pozisyon, Quaternion.identity);
//0.75-2 sn sonra Uret tekrar cagrilir
		Invoke("Uret", Random.Range(MinUmuretimZamani,MaxUmuretimZamani));
	}
}
