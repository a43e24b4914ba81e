/*
 * Checks the actor scripts on the stub host: most tests wire a controller's fields before
 * activating it as a scene would, advance time with Host.Step or Run, set Global flags such as
 * isFirstFire or isGameOver, and assert on Animator bools and on which movement components are
 * enabled. Timing is checked by bracketing, with one check just before the expected moment and one
 * just after.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class ActorTests : SceneTest
{
    /// <summary>
    /// runSpeed defaults to 3; every field is wired before SetActive so Awake already sees them.
    /// </summary>
    static EnemyController Enemy(bool standing, float runSpeed = 3f)
    {
        GameObject go = Actor("Enemy");
        EnemyController enemy = go.AddComponent<EnemyController>();
        enemy.isStanding = standing;
        enemy.runSpeed = runSpeed;
        enemy.status = go.GetComponent<Status>();
        enemy.animator = go.GetComponent<Animator>();
        enemy.patrolBehavior = go.GetComponent<PatrolBehavior>();
        enemy.navController = go.GetComponent<NavController>();
        enemy.agent = go.GetComponent<NavMeshAgent>();
        go.SetActive(true);
        Host.Step(0.25f);
        return enemy;
    }

    [Fact]
    public void StandingEnemyRunsThreeSecondsAfterTheFirstShot()
    {
        // The step inside Enemy comes before the flag, so the checks bracket the three-second
        // delay: still standing 2.75 s after the shot, running by 3.5 s.
        EnemyController enemy = Enemy(standing: true);
        Global.isFirstFire = true;
        Run(2.75f);
        Assert.False(enemy.patrolBehavior.enabled);
        Run(0.75f);
        Assert.True(enemy.patrolBehavior.enabled && enemy.animator.GetBool("IsRun"));
        // The expected 4 is not the runSpeed of 3 that Enemy set.
        Assert.Equal(4f, enemy.patrolBehavior.patrolWalkSpeed);
        Assert.True(enemy.transform.position.z > 0f);
    }

    [Fact]
    public void RunnerRunsAtRunSpeedAndStopsOnGameOver()
    {
        // A runner reacts within a single 0.25 s step, both to the shot and to game over.
        EnemyController enemy = Enemy(standing: false, runSpeed: 5f);
        Global.isFirstFire = true;
        Host.Step(0.25f);
        Assert.True(enemy.patrolBehavior.enabled && enemy.navController.enabled);
        Assert.Equal(5f, enemy.patrolBehavior.patrolWalkSpeed);
        Global.isGameOver = true;
        Host.Step(0.25f);
        Assert.False(enemy.patrolBehavior.enabled || enemy.navController.enabled || enemy.agent.enabled);
    }

    [Fact]
    public void EnemyAtNoHealthDies()
    {
        EnemyController enemy = Enemy(standing: false);
        // The shot and zero health come in the same step; the test expects isDead on and IsRun
        // off.
        Global.isFirstFire = true;
        enemy.status.hp = 0f;
        Host.Step(0.25f);
        Assert.True(enemy.animator.GetBool("isDead"));
        Assert.False(enemy.animator.GetBool("IsRun"));
    }

    [Theory]
    [InlineData(8)]
    [InlineData(3)]
    public void LastBulletPausesThenRunsAtOnceOnLevelEight(int level)
    {
        // Stored through SecurePlayerPrefs before the enemy is built, so the controller can read
        // the level from its first frame.
        SecurePlayerPrefs.SetString("selectedLevel", level.ToString(), Global.PASSWORD);
        EnemyController enemy = Enemy(standing: true);
        Global.isLastBullet = true;
        Host.Step(0.25f);
        Assert.True(enemy.animator.GetBool("IsPause"));
        // For 8, IsRun must be on in the same step as IsPause; for 3 it must be off, and both must
        // run one second later.
        Assert.Equal(level == 8, enemy.animator.GetBool("IsRun"));
        Run(1f);
        Assert.True(enemy.animator.GetBool("IsRun"));
    }

    static CivilianController Civilian()
    {
        GameObject go = Actor("Civilian");
        CivilianController civilian = go.AddComponent<CivilianController>();
        civilian.status = go.GetComponent<Status>();
        civilian.animator = go.GetComponent<Animator>();
        civilian.patrolBehavior = go.GetComponent<PatrolBehavior>();
        civilian.navController = go.GetComponent<NavController>();
        civilian.agent = go.GetComponent<NavMeshAgent>();
        // Set off here whatever Actor left them at, so the first check starts from a known state.
        civilian.agent.enabled = civilian.navController.enabled = false;
        go.SetActive(true);
        Host.Step(0.25f);
        return civilian;
    }

    [Fact]
    public void CiviliansRunAfterTheFirstShot()
    {
        CivilianController civilian = Civilian();
        Assert.False(civilian.agent.enabled);
        Global.isFirstFire = true;
        Host.Step(0.25f);
        // Civilians run at 6 within one step of the shot.
        Assert.Equal(6f, civilian.patrolBehavior.patrolWalkSpeed);
        Assert.True(civilian.animator.GetBool("IsRun") && civilian.agent.enabled && civilian.navController.enabled);
    }

    [Fact]
    public void DeadCivilianDoesNotRunAndPauseFreezesItsAnimation()
    {
        CivilianController civilian = Civilian();
        civilian.status.hp = 0f;
        Global.isActionCam = true;
        // isActionCam and isPause are set together, so this test does not show which of them
        // disables the Animator.
        Global.isPause = true;
        Host.Step(0.25f);
        Assert.True(civilian.animator.GetBool("isDead"));
        Assert.False(civilian.animator.GetBool("IsRun") || civilian.agent.enabled);
        Assert.False(civilian.animator.enabled);
    }

    static PolicManCaller Police()
    {
        GameObject go = Actor("Police");
        // The controller lives on a separate Caller object and points at the actor's components;
        // no step is taken here, so the first Run also covers Start.
        return Make<PolicManCaller>("Caller", p =>
        {
            p.patrilBeahviour = go.GetComponent<PatrolBehavior>();
            p.status = go.GetComponent<Status>();
            p.anim = go.GetComponent<Animator>();
            p.RunSpeed = 5f;
        });
    }

    [Fact]
    public void PoliceWalkAfterTenSecondsWithoutAShot()
    {
        PolicManCaller police = Police();
        // 9.75 s, then 10.25 s, bracket the ten-second walk at speed 3.
        Run(9.75f);
        Assert.False(police.patrilBeahviour.enabled);
        Run(0.5f);
        Assert.True(police.patrilBeahviour.enabled && police.anim.GetBool("isWalk"));
        Assert.Equal(3f, police.patrilBeahviour.patrolWalkSpeed);
    }

    [Fact]
    public void ShotPoliceRunAtRunSpeedUnlessDead()
    {
        PolicManCaller police = Police();
        Host.Step(0.25f);
        Global.isFirstFire = true;
        Run(10f);
        Assert.True(police.anim.GetBool("IsRun") && !police.anim.GetBool("isWalk"));
        Assert.Equal(5f, police.patrilBeahviour.patrolWalkSpeed);
        police.status.hp = 0f;
        // IsRun is cleared by hand, so the last check shows that a dead police does not set it
        // again.
        police.anim.SetBool("IsRun", false);
        Host.Step(0.25f);
        Assert.True(police.anim.GetBool("isDead") && !police.anim.GetBool("IsRun"));
    }

    [Fact]
    public void DelayedEnemyRunsAfterItsWait()
    {
        GameObject go = Actor("Enemy");
        EnemyController enemy = go.AddComponent<EnemyController>();
        // The chained assignment turns off the controller, the NavController and the NavMeshAgent
        // in one line.
        enemy.enabled = go.GetComponent<NavController>().enabled = go.GetComponent<NavMeshAgent>().enabled = false;
        SpecialBehave special = go.AddComponent<SpecialBehave>();
        special.animator = enemy.animator = go.GetComponent<Animator>();
        special.enemyController = enemy;
        special.navController = go.GetComponent<NavController>();
        special.navmeshAgent = go.GetComponent<NavMeshAgent>();
        special.timewait = 2;
        enemy.status = go.GetComponent<Status>();
        go.SetActive(true);
        // With timewait 2, the checks at 1.75 s and 2.25 s bracket the wait.
        Run(1.75f);
        Assert.True(special.animator.GetBool("IsPause"));
        Assert.False(enemy.enabled || special.navmeshAgent.enabled);
        Run(0.5f);
        Assert.True(enemy.enabled && special.navController.enabled && special.navmeshAgent.enabled);
        Assert.True(special.animator.GetBool("IsRun") && !special.animator.GetBool("IsPause"));
    }

    [Fact]
    public void FirstShotEnablesTheEnemyAIOnce()
    {
        EnemyAIController ai = Thing("AI").AddComponent<EnemyAIController>();
        ai.enabled = false;
        Make<FirstShootController>("FirstShot", f => f.enemyAIController = ai);
        Host.Step(0.25f);
        Assert.False(ai.enabled);
        Global.isFirstFire = true;
        Host.Step(0.25f);
        Assert.True(ai.enabled);
        // Disabled by hand after the first enabling, it stays off, so the shot enables it only
        // once.
        ai.enabled = false;
        Host.Step(0.25f);
        Assert.False(ai.enabled);
    }

    [Fact]
    public void GunFallsWhenItsHolderDies()
    {
        Rigidbody gun = Thing("Gun").AddComponent<Rigidbody>();
        gun.isKinematic = true;
        gun.useGravity = false;
        Status status = Thing("Holder").AddComponent<Status>();
        Make<GunFallControll>("GunFall", g => { g.status = status; g.gun = gun; });
        // The gun keeps isKinematic while its holder lives and falls within one step of hp
        // reaching 0.
        Host.Step(0.25f);
        Assert.True(gun.isKinematic);
        status.hp = 0f;
        Host.Step(0.25f);
        Assert.True(!gun.isKinematic && gun.useGravity);
    }

    [Fact]
    public void RagdollIsRemovedAfterFiveSeconds()
    {
        RagDollDestroy ragdoll = Make<RagDollDestroy>("Ragdoll");
        Run(4.75f);
        Assert.True(ragdoll != null);
        Run(0.5f);
        // Removing an object or component marks it destroyed, and the stub's == compares such an
        // object equal to null.
        Assert.True(ragdoll == null);
    }
}
