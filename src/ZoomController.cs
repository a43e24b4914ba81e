using UnityEngine;
using UnityEngine.UI;

public class ZoomController : MonoBehaviour
{

    private Camera MainCamera;
    private float cameZoom;
    public Scrollbar slider;
    private FPSController FpsCon;
    public GameObject zoomTexture;

    // Start is called before the first frame update
    void Start()
    {
        MainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        FpsCon = FindObjectOfType<FPSController>();
        cameZoom = MainCamera.fieldOfView;
    }

    public void Zoom()
    {
        // This narrows the base field of view by the current slider value, to a tenth of it at 1.
        MainCamera.fieldOfView = cameZoom * (1 - 0.9f * slider.value);
    }

    // Update is called once per frame
    void Update()
    {
        // Each press of Z adds 0.1 to the slider.
        if (slider.value <= 1 && Input.GetKeyDown(KeyCode.Z))
        {
            slider.value += 0.1f;
        }
        // From 0.1 upward the scope overlay shows and the gun hides. The action camera forces the
        // zoom back to 0.
        if (slider.value >= 0.1)
        {
            if (Global.isActionCam)
            {
                zoomTexture.SetActive(false);
                slider.value = 0;
            }
            else
            {
                FpsCon.HideGun(false);
                zoomTexture.SetActive(true);
            }

        }
        else
        {
            FpsCon.HideGun(true);
            zoomTexture.SetActive(false);
        }
        Zoom();
    }

}
