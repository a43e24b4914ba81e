using UnityEngine;

public class SeePlayer : MonoBehaviour
{
    Transform Player;
    // Start is called before the first frame update
    void Start()
    {
        // The player is found once by tag, so an object tagged Player must exist when this starts.
        Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(Player);
    }
}
