/*
 * Shows the tracked Admob banner when this object starts, which needs Admob.Awake to have run
 * first.
 */
using UnityEngine;

public class BannerGetir : MonoBehaviour {


    private void Start()
    {
        Admob.Instance.BannerGoster();
    }
}
