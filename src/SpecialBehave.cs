/*
 * Holds an enemy in its pause pose for timewait seconds, then turns on its EnemyController and
 * navigation and switches the animator from pausing to running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class SpecialBehave : MonoBehaviour
{
	public Animator animator;
	public EnemyController enemyController;
	public NavController navController;
	public NavMeshAgent navmeshAgent;
	public int timewait;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(controller());
		// This runs right after the coroutine reaches its wait, so the pause pose is set well
		// before the coroutine clears it.
		animator.SetBool("IsPause", true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	IEnumerator controller()
	{
		yield return new WaitForSeconds(timewait);
		enemyController.enabled = true;
		navController.enabled = true;
		navmeshAgent.enabled = true;
		animator.SetBool("IsRun", true);
		animator.SetBool("IsPause", false);
	}
}
