/*
 * Checks level objects that react to triggers or to time: mines, the game-over exit, the
 * helicopter countdown, the wait and destroy triggers, the player-facing turn and the rain switch.
 * Enter sends OnTriggerEnter to a trigger with the other object's collider, and results are mostly
 * read after a Host.Step. A destroyed object compares equal to null under the engine's object
 * equality, which the asserts use to see what was removed.
 */
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>
    /// Makes an active tagged object carrying a component T; here T is a collider, so Enter has one
    /// to pass.
    /// </summary>
    static GameObject With<T>(string name, string tag) where T : Component, new()
    {
        GameObject go = Thing(name, tag);
        go.AddComponent<T>();
        return go;
    }

    [Fact]
    public void EnemyOnAMineEndsTheGameAndExplodes()
    {
        GameObject explosion = Thing("Explosion");
        // The explosion object serves only as a template; the test later finds its copy by the
        // "(Clone)" name.
        MineController mine = Make<MineController>("Mine", m => m.explosion = explosion);
        mine.transform.position = new Vector3(4f, 0f, 2f);
        GameObject enemy = With<Collider>("Enemy", "Enemy");
        // An enemy on the mine ends the game and removes both the enemy and the mine. It also
        // places the explosion copy at the mine's position, x = 4.
        Enter(mine, enemy);
        Host.Step(0.25f);
        Assert.True(Global.isGameOver);
        Assert.True(enemy == null && mine == null);
        Assert.Equal(4f, GameObject.Find("Explosion(Clone)").transform.position.x);
    }

    [Fact]
    public void MineIgnoresWhatIsNotAnEnemy()
    {
        MineController mine = Make<MineController>("Mine", m => m.explosion = Thing("Explosion"));
        GameObject player = With<Collider>("Player", "Player");
        // A Player-tagged object leaves the game running, both objects in place and no explosion
        // copy.
        Enter(mine, player);
        Host.Step(0.25f);
        Assert.False(Global.isGameOver);
        Assert.True(player != null && mine != null && GameObject.Find("Explosion(Clone)") == null);
    }

    [Fact]
    public void MineIsRemovedAtNoHealth()
    {
        Status status = Thing("MineBody").AddComponent<Status>();
        MineDestroy mine = Make<MineDestroy>("Mine", m => m.status = status);
        // The mine stays at the health Status starts with; once hp is 0, it is gone on the next
        // frame.
        Host.Step(0.25f);
        Assert.True(mine != null);
        status.hp = 0f;
        Host.Step(0.25f);
        Assert.True(mine == null);
    }

    /// <summary>
    /// Hands an inactive panel to GamePlay as its game-over screen, so a test can see it switched
    /// on.
    /// </summary>
    static GameObject GameOverPanel()
    {
        GameObject panel = Thing("GameOverPanel", active: false);
        Make<GamePlay>("GamePlay", g => g.gameOver = panel);
        return panel;
    }

    [Fact]
    public void EnemyReachingTheTriggerShowsGameOver()
    {
        GameObject panel = GameOverPanel();
        GameObject gameOn = Thing("GameOn(Clone)");
        GameOver trigger = Make<GameOver>("Exit");
        GameObject enemy = With<Collider>("Enemy", "Enemy");
        // An enemy reaching the exit opens the panel and removes both the enemy and the existing
        // "GameOn(Clone)" object.
        Enter(trigger, enemy);
        Host.Step(0.25f);
        Assert.True(panel.activeSelf);
        Assert.True(enemy == null && gameOn == null);
    }

    [Fact]
    public void HelicopterCountdownEndsInGameOverAndExplosion()
    {
        GameObject panel = GameOverPanel();
        // With timeToDestroy at 1 s, three quarter-second frames show no panel. The fourth,
        // reaching 1 s, opens it, removes the helicopter and places the blast copy at its height,
        // y = 9.
        HeliControllerHp heli = Make<HeliControllerHp>("Heli", h => { h.explosionPartical = Thing("Blast"); h.timeToDestroy = 1f; });
        heli.transform.position = new Vector3(0f, 9f, 0f);
        Run(0.75f);
        Assert.False(panel.activeSelf);
        Host.Step(0.25f);
        Assert.True(panel.activeSelf && heli == null);
        Assert.Equal(9f, GameObject.Find("Blast(Clone)").transform.position.y);
    }

    [Fact]
    public void TaggedObjectStopsPatrollingAndIdles()
    {
        WaitObjct wait = Make<WaitObjct>("Wait");
        GameObject enemy = Actor("Enemy");
        enemy.GetComponent<PatrolBehavior>().enabled = true;
        // No frame is stepped here: the patrol is switched off and the idle flag set during the
        // trigger call itself.
        Enter(wait, enemy);
        Assert.False(enemy.GetComponent<PatrolBehavior>().enabled);
        Assert.True(enemy.GetComponent<Animator>().GetBool("isIdle"));
    }

    [Fact]
    public void DriverHitByABulletGoesThreeSecondsLater()
    {
        ObjectDestroy driver = Make<ObjectDestroy>("Driver");
        driver.gameObject.tag = "driver";
        GameObject bullet = With<Collider>("Bullet", "Bullet");
        // The bullet goes after one frame. The driver is still there at 2.75 s (one frame plus
        // ten) and gone at 3 s.
        Enter(driver, bullet);
        Host.Step(0.25f);
        Assert.True(bullet == null);
        Run(2.5f);
        Assert.True(driver != null);
        Host.Step(0.25f);
        Assert.True(driver == null);
    }

    [Fact]
    public void KidIsStoppedNotDestroyed()
    {
        ObjectDestroy trigger = Make<ObjectDestroy>("Crossing");
        GameObject kid = Actor("kid");
        kid.GetComponent<PatrolBehavior>().enabled = true;
        // A kid-tagged actor keeps its object but loses its patrol and gets the IsKid animator
        // flag.
        Enter(trigger, kid);
        Host.Step(0.25f);
        Assert.True(kid != null && kid.GetComponent<Animator>().GetBool("IsKid"));
        Assert.False(kid.GetComponent<PatrolBehavior>().enabled);
    }

    [Fact]
    public void AnythingElseEnteringIsDestroyed()
    {
        ObjectDestroy trigger = Make<ObjectDestroy>("Driver");
        trigger.gameObject.tag = "driver";
        GameObject car = With<Collider>("Car", "Enemy");
        Enter(trigger, car);
        // An Enemy-tagged car is removed within three seconds, while the trigger itself stays.
        Run(3f);
        Assert.True(car == null && trigger != null);
    }

    [Fact]
    public void ObjectTurnsToFaceThePlayerEveryFrame()
    {
        GameObject player = Thing("Player", "Player");
        player.transform.position = new Vector3(10f, 0f, 0f);
        SeePlayer watcher = Make<SeePlayer>("Watcher");
        // With the player on the +x axis, the watcher's forward points along +x. After the player
        // moves to −z, it turns to face −z within one frame.
        Host.Step(0.25f);
        Assert.Equal(1f, watcher.transform.forward.x);
        player.transform.position = new Vector3(0f, 0f, -5f);
        Host.Step(0.25f);
        Assert.Equal(-1f, watcher.transform.forward.z);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RainFollowsTheGlobalFlag(bool rain)
    {
        Global.isRain = rain;
        // The particles start opposite to the flag, so the assert proves the controller changed
        // them in the first frame.
        GameObject particles = Thing("Rain", active: !rain);
        Make<RainController>("Weather", r => r.rainPartical = particles);
        Host.Step(0.25f);
        Assert.Equal(rain, particles.activeSelf);
    }
}
