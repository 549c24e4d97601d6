/*
 * Wraps the StartApp interstitial. It loads one in Awake, and each show immediately requests the
 * next.
 */
using UnityEngine;

public class Start_App : MonoBehaviour {

    public static Start_App Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
        TamEkranReklamYukle();
    }

    public void TamEkranReklamYukle()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    public void TamEkranReklamGoster()
    {
        StartApp.StartAppWrapper.showAd();
        // Requested right after showing, so the next press has an ad loading.
        TamEkranReklamYukle();
    }

}
