using UnityEngine;

public class GameOver : MonoBehaviour
{
	private GunHanddle gunhandler;

	private string objecttag = "Enemy";
    // Start is called before the first frame update
    void Start()
    {
        
    }

	private void OnTriggerEnter(Collider other)
	{
		// An enemy reaching this trigger ends the round: the game-over panel shows, and the enemy
		// and the GameOn(Clone) object are removed.
		if (other.gameObject.tag == "Enemy")
		{
			Debug.Log("itsdone");
			GamePlay.instance.gameOver.SetActive(true);
			Destroy(other.gameObject);
			Destroy(GameObject.Find("GameOn(Clone)"));
		}
	}

	// Update is called once per frame
	void Update()
    {
        
    }
}
