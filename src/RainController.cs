using UnityEngine;

public class RainController : MonoBehaviour
{
    public GameObject rainPartical;
    private int selectedLevel;

    // Start is called before the first frame update
    void Start()
    {
        // Rain is decided once at Start from Global.isRain. Changing the flag later has no effect
        // until the scene starts again.
        if (Global.isRain)
        {
			rainPartical.SetActive(true);
		}
        else {
            rainPartical.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
