/*
 * Drives a civilian's animator from global game flags. The animator freezes while the game is
 * paused. Once the first shot is fired or the action camera is on, a living civilian gets
 * navigation switched on and runs at patrol speed 6, while one with no hp plays its death
 * animation.
 */
using UnityEngine;
using UnityEngine.AI;

public class CivilianController : MonoBehaviour
{

    public Status status;
    public Animator animator;

    public NavMeshAgent agent;

    public NavController navController;

    public PatrolBehavior patrolBehavior;

    public bool isRun;

    public float AnimSpeed = 2f;
   
    // Use this for initialization
    void Start()
    {
        if (isRun)
        {
            animator.speed = AnimSpeed;
        }
        // Clears the first-shot flag as the scene starts, so civilians begin calm until a later
        // shot sets it again.
        Global.isFirstFire = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Global.isPause)
        {
            animator.enabled = false;
        }
        else
        {
            animator.enabled = true;
        }

        if (Global.isFirstFire || Global.isActionCam)
        {
            if (status.hp <= 0)
            {
                animator.SetBool("isDead", true);
            }
            else
            {
                if (agent != null) { 
                    agent.enabled = true;
                    navController.enabled = true;
                }
                if (patrolBehavior != null)
                {
                    patrolBehavior.patrolWalkSpeed = 6f;
                    animator.SetBool("IsRun", true);
                    animator.speed = AnimSpeed;
                }
            }
        }
    }
}
