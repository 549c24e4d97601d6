/*
 * Hides the tracked Admob banner as soon as this object starts.
 */
using UnityEngine;

public class BannerGizleScript : MonoBehaviour {

    private void Start()
    {
        Admob.Instance.BannerGizle();
    }

}
