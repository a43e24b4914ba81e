using UnityEngine;

public class TakingScreenShort : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.C))
        {
            // Pressing C saves a screenshot at four times the screen resolution, numbered by
            // ImageNumber (0 when unset), and then advances the counter.
            ScreenCapture.CaptureScreenshot("Assets/ScreenShot/ScreenShot" + PlayerPrefs.GetInt("ImageNumber") + ".png", 4);
            PlayerPrefs.SetInt("ImageNumber", PlayerPrefs.GetInt("ImageNumber") + 1);
        }
    }
}
