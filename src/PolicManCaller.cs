/*
 * Moves a policeman from its hp and the first-shot flag. A dead one plays the death animation, and
 * after the first shot, until the last bullet, it runs at RunSpeed.
 */
using UnityEngine;

public class PolicManCaller : MonoBehaviour
{

    public PatrolBehavior patrilBeahviour;

    public Status status;

    public Animator anim;

    public float RunSpeed = 3f;

    // Start is called before the first frame update
    void Start()
    {
        // If no shot has been fired after ten seconds, walkOn sets it walking at speed 3.
        Invoke("walkOn", 10f);
    }
    void walkOn()
    {
        if (!Global.isFirstFire)
        {
            anim.SetBool("isWalk", true);
            patrilBeahviour.enabled = true;
            patrilBeahviour.patrolWalkSpeed = 3f;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if(status.hp <= 0)
        {
			anim.SetBool("isDead", true);
		}else if(Global.isFirstFire && !Global.isLastBullet)
        {
            anim.SetBool("IsRun", true);
            patrilBeahviour.enabled = true;
            patrilBeahviour.patrolWalkSpeed = RunSpeed;

        }
    }
}
