/*
 * Reacts to colliders entering this trigger. A kid stops patrolling and plays its kid animation,
 * and any other collider is destroyed.
 */
using UnityEngine;

public class ObjectDestroy : MonoBehaviour
{

    Animator animator;
    PatrolBehavior patrolBehavior;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        // A driver hit by a bullet removes the bullet now and removes itself three seconds later.
        if (this.gameObject.tag == "driver" && other.gameObject.tag == "Bullet"){
            Destroy(other.gameObject);
            Destroy(this.gameObject, 3f);
        }
        if (other.gameObject.tag == "kid")
        {
            animator = other.gameObject.GetComponent<Animator>();
            animator.SetBool("IsKid", true);
            patrolBehavior = other.gameObject.GetComponent<PatrolBehavior>();
            patrolBehavior.enabled = false;
        }
        else 
        {
            Destroy(other.gameObject);
        }
    }
}
