using UnityEngine;

public class WaitObjct : MonoBehaviour
{
    public string objecttag = "Enemy";

    // Start is called before the first frame update
    void Start()
    {
        
    }

	private void OnTriggerEnter(Collider other)
	{
        // A matching object stops patrolling and goes idle. It must have PatrolBehavior and
        // Animator components.
        if (other.gameObject.tag == objecttag)
        {
			other.gameObject.GetComponent<PatrolBehavior>().enabled = false;
			other.gameObject.GetComponent<Animator>().SetBool("isIdle", true);
            print("istriger");
        }
    }

	// Update is called once per frame
	void Update()
    {
        
    }
}
