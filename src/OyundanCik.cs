/*
 * Handles quitting. It shows an interstitial, then asks for confirmation. Answering yes opens a
 * rate-us popup, and every popup answer handled here quits the app; RATED opens the rating page
 * first. Answering no leaves the game running.
 */
using UnityEngine;

public class OyundanCik : MonoBehaviour {

    public static OyundanCik Ornek { get; set; }
    void Awake()
    {
        Ornek = this;
    }

    public void Cikis()
    {
        // The interstitial show is requested before the confirmation dialog is created, within the
        // same call.
        Admob.Instance.TamEkranReklamGoster();
        exit();
    }

    void exit()
    {
        AndroidDialog showDialog = AndroidDialog.Create("Are You Sure", "Do you want to exit?");
        // The handler runs when the user answers, not during this method.
        showDialog.ActionComplete += OnDialogClose;
    }

    public void OnDialogClose(AndroidDialogResult result)
    {
        switch (result)
        {
            case AndroidDialogResult.YES:
                AndroidRateUsPopUp popup = AndroidRateUsPopUp.Create("Rate Us", "If you enjoy, please take a moment to rate it. Thanks.", DigerOyunlaraGit.OzelAdres);
                popup.ActionComplete += OnRatePopUpClose;
                break;
            case AndroidDialogResult.NO:
                // The dialog closes and the game continues.
                break;
        }
    }

    public void OnRatePopUpClose(AndroidDialogResult result)
    {
        switch (result)
        {
            case AndroidDialogResult.RATED:
                // The rating page is opened before quitting.
                AndroidNativeUtility.OpenAppRatingPage(DigerOyunlaraGit.OzelAdres);
                Application.Quit();
                break;
            case AndroidDialogResult.REMIND:
                Application.Quit();
                break;
            case AndroidDialogResult.DECLINED:
                Application.Quit();
                break;
        }
    }


}
