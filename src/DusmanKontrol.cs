using UnityEngine;

//Kutularin kontolleri kuralları sağlar
public class DusmanKontrol : MonoBehaviour 
{
	//Nesnenin spritelarini eklemek icin oluşturulmuş dizi
	[SerializeField]
	private Sprite[] sprites;
	//Spriteların sırasını belirleyen yapı
	//Sıfırıncı sprite dan başlayarak sırasıyla artar
	private int simdikispriteno;
	//Spriteların degişimi arasındaki süre
	public float spriteDegismeHizi = 0.1f;
	//Bu zamanın gectigini belirten sayac
	private float sdh;
	//Karakter sahnede
	public bool aktif { get; set; }
	//Sahnedeki ana kamera
	private Camera Kamera;
	//Miknatis gucu suresi
	private float miknatissure=10f;
	//Miknatis gucunu belirten bool degiskeni
	public bool Miknatis{ get; set; }
	//Miknatis surenin gectigini belirten sayac
	private float ms;
	//Iksir gucu suresi
	private float iksirsure=10f;
	//Iksir gucunu belirten bool degiskeni
	public bool iksir{ get; set; }
	//Iksir surenin gectigini belirten sayac
	private float iks;
	//Listedeki idyi
	private int listeid;
	
	//Nesneler sahneye gelir gelmez atilacak kod
	private void Awake()
	{
		Miknatis = false;
		iksir = false;
	}

	void Start () 
	{
		Kamera=Camera.main;
		aktif = true;
		ms=miknatissure;
		iks=iksirsure;
		// The timers start full, so the first sprite change and each power-up expiry take a whole
		// period.
		sdh=spriteDegismeHizi;
		// With no scene manager this returns before the velocity is set, so the enemy stays still
		// and never joins the list.
		if(!SahneYonetimi.Ornek)
			return;
		//Nesneleri dusman listesine ekliyoruz
		SahneYonetimi.Ornek.Dusman_Listesi.Add(this.gameObject);
		//idyi bir arttır ki farklı olsun her nesne icin
		listeid=SahneYonetimi.Ornek.son_liste_id;
		// Each enemy takes the current counter and then increments it, so every listeid is unique
		// for OnBecameInvisible to match on.
		SahneYonetimi.Ornek.son_liste_id++;
		//KameraKaydirmanin yönüne göre nesnelerin hizi belirlenir
		switch(Kamera.GetComponent<KameraKaydirma>().Yon)
		{
		// Enemies move opposite to the camera at 1 unit/s. With camera Hiz 1, they close on the
		// view at 2 units/s.
		case KameraKaydirma.Yonler.SagaKaydir:
			//Nesneler sola dogru gidiyor
			GetComponent<Rigidbody2D>().velocity=new Vector2(-1,0);
			break;
		case KameraKaydirma.Yonler.SolaKaydir:
			//Nesneler saga dogru gidiyor
			GetComponent<Rigidbody2D>().velocity=new Vector2(1,0);
			break;
		case KameraKaydirma.Yonler.YukariKaydir:
			//Nesneler asagi dogru gidiyor
			GetComponent<Rigidbody2D>().velocity=new Vector2(0,-1);
			break;
		case KameraKaydirma.Yonler.AsagiKaydir:
			//Nesneler yukari dogru gidiyor
			GetComponent<Rigidbody2D>().velocity=new Vector2(0,1);
			break;
		}
	}

	// Karakter özellikleri buradaki kodlara göre işleyecek
	void Update ()
	{
		// An empty sprites array skips animation, because KarakterSpriteDegistir would otherwise
		// index past the end.
		if(sprites.Length!=0)
		{	
			sdh-=Time.deltaTime;
			if(sdh<=0)
			{
				sdh=spriteDegismeHizi;
				KarakterSpriteDegistir();
			}
		}
		if(Miknatis)
		{
			ms-=Time.deltaTime;
			if(ms<=0)
			{
				ms=miknatissure;
				Miknatis=false;
			}
		}
		if(iksir)
		{
			// While the potion lasts, scale is forced to 1.5 every frame. On expiry it is set back
			// to exactly 1, overriding any other scale.
			this.gameObject.transform.localScale=new Vector3(1.5f,1.5f,1.5f);
			iks-=Time.deltaTime;
			if(iks<=0)
			{
				iks=iksirsure;
				iksir=false;
				this.gameObject.transform.localScale=new Vector3(1f,1f,1f);
			}
		}
	}

	//Toplanacak nesnesine degince atilacak kod
	private void OnTriggerEnter2D(Collider2D carptigimnesne)
	{
		//Toplanacak, Kalkan, Miknatis, Iksir gucunu almak icin gereken kod
		if(carptigimnesne.CompareTag("Toplanacak")&&SahneYonetimi.Ornek.seviye>=4)
		{
			// Each pickup needs a minimum seviye: 4, 5, 7 and 9 in order.
			SahneYonetimi.Ornek.GucEkle(5f);
			carptigimnesne.GetComponent<ToplanacakKontrol>().Oldur();
			SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.DusmaninTemelNesneyiAlmaSesi);
		}
		if(carptigimnesne.CompareTag("Kalkan") && SahneYonetimi.Ornek.seviye>=5)
		{
			carptigimnesne.GetComponent<KalkanKontrol>().Oldur();
			SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.DusmaninKalkaniAlmaSesi);
		}
		if(carptigimnesne.CompareTag("Miknatis") && SahneYonetimi.Ornek.seviye>=7)
		{
			// Returning while a magnet is active leaves the pickup in the scene instead of
			// destroying it.
			if(Miknatis)
				return;
			Miknatis=true;
			carptigimnesne.GetComponent<MiknatisKontrol>().Oldur();
			SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.DusmaninMiknatisiAlmaSesi);
		}
		if(carptigimnesne.CompareTag("Iksir") && SahneYonetimi.Ornek.seviye>=9)
		{
			if(iksir)
				return;
			iksir=true;
			carptigimnesne.GetComponent<IksirKontrol>().Oldur();
			SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.DusmaninIksiriAlmaSesi);
		}
	}

	//Nesnelerin spritelarini degistirmek icin
	public void KarakterSpriteDegistir()
	{
		//Evvelce spriteno yu 1 artır
		simdikispriteno++;
		//Eger sprite no sprite sayisina ulastiysa; // .Length sprite dizisinin sprite sayısını döndürür
		if(simdikispriteno>=sprites.Length)
		{
			//Sprite sırasını basa yani sıfırıncı indexe sar
			simdikispriteno=0;
		}
		//Nesnenin sprite renderer componentine simdiki sprite atanir
		this.GetComponent<SpriteRenderer>().sprite=sprites[simdikispriteno];
	}
	//Ekranda cisim gorunmez olursa atilacak kod
	void OnBecameInvisible()
	{
		//Eger Sahnede Yonetimi yok ise calismayacak kodu bozmamak icin 
		if(!SahneYonetimi.Ornek)
			return;
		//Dusman listesinde bu nesne aranir
		for(int i=0;i<SahneYonetimi.Ornek.Dusman_Listesi.Count;i++)
		{
			//Listedeki i. nesnenin listeid degeri bu nesneninkine esitse
			if(SahneYonetimi.Ornek.Dusman_Listesi[i].GetComponent<DusmanKontrol>().listeid==listeid)
			{
				//Dusman listesinden i. nesneyi sildir
				SahneYonetimi.Ornek.Dusman_Listesi.RemoveAt(i);	
			}
		}
		//Objeyi ortadan silecek kod
		DestroyObject(this.gameObject);
	}
}
