using UnityEngine;

public class MineDestroy : MonoBehaviour
{
	public Status status;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The mine is removed once its hp reaches zero or below.
        if (status.hp <= 0)
		{
			Destroy(this.gameObject);
		}
    }
}
