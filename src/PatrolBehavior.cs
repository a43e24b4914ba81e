using UnityEngine;

public class PatrolBehavior : MonoBehaviour
{
    public float patrolWalkSpeed;

    // While enabled, the object walks forward at patrolWalkSpeed units a second.
    void Update()
    {
        transform.position += transform.forward * patrolWalkSpeed * Time.deltaTime;
    }
}
