/*
 * Runs an enemy's reaction each frame from global game flags and its own hp. A dead enemy plays
 * the death animation. During pause, success, game over or the action camera, navigation is turned
 * off, and patrol keeps going only for runners outside the action camera. Otherwise navigation is
 * on, and after the first shot the enemy runs at runSpeed, or, if standing, starts moving through
 * walkOn after three seconds. On the last bullet the enemy pauses and then runs again one second
 * later through the wait coroutine, except on level 8, where it runs at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class EnemyController : MonoBehaviour
{
	public PatrolBehavior patrolBehavior;
    public Status status;
	public bool isStanding;
	public Animator animator;
	
	public NavController navController;
	public NavMeshAgent agent;

	private int selectedLevel;

	public bool isRun;

	public float AnimSpeed = 0.1f;

	public float runSpeed = 3f;

	// Start is called before the first frame update
	void Start()
    {
		// The level is read once here, and the level-8 check in Update relies on it.
		selectedLevel = SecurePlayerPrefs.GetInt("selectedLevel", "1", Global.PASSWORD);
		animator.speed = AnimSpeed;
	}

	/// <summary>
	/// Called by Invoke from Update. After the first shot and before the last bullet it runs at
	/// patrol speed 4, and otherwise it walks at speed 2.
	/// </summary>
	private void walkOn()
	{
		if (Global.isFirstFire && !Global.isLastBullet)
		{
			animator.SetBool("IsRun", true);
			patrolBehavior.enabled = true;
			patrolBehavior.patrolWalkSpeed = 4f;
		}
		else {
			patrolBehavior.enabled = true;
			animator.SetBool("isWalk", true);
			patrolBehavior.patrolWalkSpeed = 2f;
		}
	}

	// Update is called once per frame

	void Update()
	{
		if (Global.isPause)
		{
			animator.enabled = false;
		}
		else {
			animator.enabled = true;
		}

		if (status.hp <= 0)
		{
			animator.SetBool("isDead", true);
			animator.SetBool("IsRun", false);
		}else if(Global.isPause || Global.isSuccess || Global.isGameOver || Global.isActionCam){
			if (patrolBehavior != null)
			{
				if (isRun && !Global.isActionCam)
				{
					patrolBehavior.enabled = true;
				}
				else
				{
					patrolBehavior.enabled = false;
				}
			}
			if (navController != null && agent != null)
			{
				navController.enabled = false;
				agent.enabled = false;
			}
		}
		else
		{
            if (!Global.isActionCam)
            {
				if (isRun && patrolBehavior != null)
				{
					patrolBehavior.enabled = true;
				}
			}
			

			animator.enabled = true;
			if (navController != null && agent != null)
			{
				navController.enabled = true;
				agent.enabled = true;
			}

			if (!Global.isPause && Global.isFirstFire)
			{
				animator.SetBool("AfterShoot", true);
			}
			else
			{
				animator.enabled = true;
			}

			if (Global.isFirstFire && !Global.isLastBullet)
			{
				if (status.hp <= 0)
				{
					animator.SetBool("isDead", true);
				}
				else if(isStanding)
				{
					Invoke("walkOn", 3f);
				}else if(patrolBehavior != null)
				{
					patrolBehavior.enabled = true;
					patrolBehavior.patrolWalkSpeed = runSpeed;
					animator.SetBool("IsRun", true);
				}
			}
			if (Global.isLastBullet)
			{
				animator.SetBool("IsPause", true);
				if (selectedLevel == 8)
				{
					animator.SetBool("IsRun", true);
				}
				else
				{
					print(selectedLevel);
					StartCoroutine(wait());
				}
			}
		}
    }

	IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		animator.SetBool("IsPause", false);
		animator.SetBool("IsRun", true);
	}
}
