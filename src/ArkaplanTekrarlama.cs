using UnityEngine;

/*
 * Bu kod arkaplanin kamera ile birlikte tekrarlanmasini saglar
 */
public class ArkaplanTekrarlama : MonoBehaviour {

	//Kameranin transform componentini tutar
	//Bu veri tipi Unity'de sadece transformlara ozel
	//Bir cismin transform bilgilerini icerir
	private Transform kamera_transform;
	//Bu degiskenlerimiz sprite nin en ve yükseklik bilgilerini icerir
	private float arkaplan_genislik;
	private float arkaplan_yukseklik;
	private Camera Kamera;
	// Use this for initialization
	void Start () 
	{
		//Sahnede sadece bir adet kamera olmasi sarti ile
		//Camera.main diyerek sahnedeki kameraları arayip, main olanı alir
		Kamera=Camera.main;
		kamera_transform = Kamera.transform;
		//Arkaplan nesnesinin sprite renderer componentinden yukseklik ve genislik bilgisi cekiliyor
		// The object needs a SpriteRenderer. Without one this gives null, and reading its sprite
		// then throws.
		SpriteRenderer sprite_renderer=this.GetComponent<SpriteRenderer>();
		//arkaplan_genislik degiskenine spriteimizin eninin degerini atıyoruz
		arkaplan_genislik = sprite_renderer.sprite.bounds.size.x;
		//arkaplan_yukseklik degiskenine spriteimizin yuksekliginin degerini atıyoruz
		arkaplan_yukseklik = sprite_renderer.sprite.bounds.size.y;
	}
	
	// Update deki her frame de kontrol edilecek
	void Update () 
	{
		// Every case checks both directions, so a tile wraps forward or back whichever way the
		// camera moves. A jump of two sizes suits a pair of tiles laid one size apart, which then
		// leapfrog each other.
		switch(Kamera.GetComponent<KameraKaydirma>().Yon)
		{
		case KameraKaydirma.Yonler.SagaKaydir:
			// For example, width 10, tile at 0 and camera at 10.5 give 0 + 10 < 10.5, so the tile
			// moves to 20, ahead of its partner at 10.
			if((this.transform.position.x + arkaplan_genislik) < kamera_transform.position.x)
			{
				//transform position yani sprite'imzin konum bilgisine iki arkaplan_genisligi kadar ekleniyor
				Vector3 pos = transform.position;
				pos.x += 2 * arkaplan_genislik;
				transform.position = pos;  
			}
			if((this.transform.position.x - arkaplan_genislik) > kamera_transform.position.x)
			{
				Vector3 pos = transform.position;
				pos.x -= 2 * arkaplan_genislik;
				transform.position = pos;
			}
			break;
		case KameraKaydirma.Yonler.SolaKaydir:
			if((this.transform.position.x + arkaplan_genislik) < kamera_transform.position.x)
			{
				//transform position yani sprite'imzin konum bilgisine iki arkaplan_genisligi kadar ekleniyor
				Vector3 pos = transform.position;
				pos.x += 2 * arkaplan_genislik;
				transform.position = pos;  
			}
			if((this.transform.position.x - arkaplan_genislik) > kamera_transform.position.x)
			{
				Vector3 pos = transform.position;
				pos.x -= 2 * arkaplan_genislik;
				transform.position = pos;
			}
			break;
		case KameraKaydirma.Yonler.YukariKaydir:	
			// The vertical cases apply the same rule on y, using the sprite height.
			if((this.transform.position.y + arkaplan_yukseklik) < kamera_transform.position.y)
			{
				//transform position yani sprite'imzin konum bilgisine iki arkaplan_yuksekligi kadar ekleniyor
				Vector3 pos = transform.position;
				pos.y += 2 * arkaplan_yukseklik;
				transform.position = pos;  
			}
			if((this.transform.position.y - arkaplan_yukseklik) > kamera_transform.position.y)
			{
				Vector3 pos = transform.position;
				pos.y -= 2 * arkaplan_yukseklik;
				transform.position = pos;
			}
			break;
		case KameraKaydirma.Yonler.AsagiKaydir:
			if((this.transform.position.y + arkaplan_yukseklik) < kamera_transform.position.y)
			{
				//transform position yani sprite'imzin konum bilgisine iki arkaplan_yuksekligi kadar ekleniyor
				Vector3 pos = transform.position;
				pos.y += 2 * arkaplan_yukseklik;
				transform.position = pos;  
			}
			if((this.transform.position.y - arkaplan_yukseklik) > kamera_transform.position.y)
			{
				Vector3 pos = transform.position;
				pos.y -= 2 * arkaplan_yukseklik;
				transform.position = pos;
			}
			break;
		}
	}
}
