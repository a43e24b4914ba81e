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
        // This narrows the field of view once by the current slider value.
        MainCamera.fieldOfView -= slider.value;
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
        // The field of view drops by the slider value every frame, so the zoom keeps deepening
        // while the slider is above 0. For example, 0.5 at 60 fps removes 30 degrees per second.
        MainCamera.fieldOfView -= slider.value;
    }

}
