using UnityEngine;
using StartApp;

/// <summary>
/// Loads a StartApp ad at start and, when Escape is released, passes the back press to the plugin,
/// quitting the application if it returns false.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartAppWrapper.loadAd();
    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            bool res = StartAppWrapper.onBackPressed(gameObject.name);

            if (res == false)
            {
                exit();
            }
        }
    }
    private void exit()
    {
        Application.Quit();
    }
}
