using UnityEngine;

public class Status : MonoBehaviour
{
    // The health of this object; at 0 or below its controllers treat it as dead.
    public float hp = 100f;
}
