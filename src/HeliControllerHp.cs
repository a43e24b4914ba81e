/*
 * Counts down from timeToDestroy each frame, and at zero it shows the game-over screen, removes
 * the helicopter and spawns an explosion at its position.
 */
using UnityEngine;

public class HeliControllerHp : MonoBehaviour
{

	public GameObject explosionPartical;

	public float timeToDestroy = 30f;
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timeToDestroy -= Time.deltaTime;
		print(timeToDestroy);
		if(timeToDestroy <= 0)
		{
			GamePlay.instance.gameOver.SetActive(true);
			Destroy(this.gameObject);
			Instantiate(explosionPartical, this.transform.position, Quaternion.identity);
		}
    }
}
