using UnityEngine;

public class FPSController : MonoBehaviour
{
    public GameObject gun;

    // The argument is whether the gun shows: false while the scope is up.
    public void HideGun(bool show)
    {
        gun.SetActive(show);
    }
}
