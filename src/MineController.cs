/*
 * Acts as a mine: when an Enemy-tagged collider enters its trigger, it sets game over, spawns the
 * explosion, and destroys both the enemy and itself.
 */
using UnityEngine;

public class MineController : MonoBehaviour
{

	public GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        print(other.gameObject.tag);
        if(other.gameObject.tag == "Enemy")
        {
            Global.isGameOver = true;
			Instantiate(explosion, this.transform.position, Quaternion.identity);
            Destroy(other.gameObject);
			Destroy(this.gameObject);
		}
    }
}
