/*
 * Button handlers that show an interstitial. Back and Resume use the Start_App wrapper, while
 * Restart and Next Level use Admob, so both instances must exist.
 */
using UnityEngine;

public class ReklamYonetimi : MonoBehaviour {

    public void BackDugmesineBasildi()
    {
        Start_App.Instance.TamEkranReklamGoster();
    }

    public void ResumeDugmesineBasildi()
    {
        Start_App.Instance.TamEkranReklamGoster();
    }

    public void RestartDugmesineBasildi()
    {
        Admob.Instance.TamEkranReklamGoster();
    }

    public void NextLevelDugmesineBasildi()
    {
        Admob.Instance.TamEkranReklamGoster();
    }

}
