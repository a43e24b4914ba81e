using UnityEngine;

public class FirstShootController : MonoBehaviour
{

	public EnemyAIController enemyAIController;
	bool isRun;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // isRun makes this happen once: the AI controller is enabled on the first frame after the
        // first shot.
        if(Global.isFirstFire && !isRun)
		{
			isRun = true;
			enemyAIController.enabled = true;
		}
    }
}
