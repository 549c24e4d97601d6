using UnityEngine;

/// <summary>
/// Loads the scene named in SahneAdi when Basla is called.
/// </summary>
public class SahneYukle : MonoBehaviour
{
    public string SahneAdi;
    public void Basla()
    {
        Application.LoadLevel(SahneAdi);
    }
}
