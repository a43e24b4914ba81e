using UnityEngine;

public class GunFallControll : MonoBehaviour
{

	public Status status;

	public Rigidbody gun;

	bool isrun;
    // Start is called before the first frame update
    void Start()
    {
		isrun = false;
    }

    // Update is called once per frame
    void Update()
    {
        // isrun makes this run once. On death the gun is handed to physics so it falls.
        if(status.hp <= 0 && !isrun)
		{
			isrun = true;
			gun.isKinematic = false;
			gun.useGravity = true;
		}
    }
}
