// Plays Unity's part for the scripts in src/: builds in code what the scenes would hold, wired as
// the Inspector would (objects inactive while wired, then activated), and steps frames through
// Host at 60 a second. Usage: dotnet run --project example -- [mission]
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// One sixtieth of a second, so frame 60 in Main is one simulated second and the 15 * 60 bound
    /// is fifteen seconds.
    /// </summary>
    const float Frame = 1f / 60f;

    /// <summary>
    /// Deactivated at once so fields can be wired before SetActive(true) runs Awake.
    /// </summary>
    static GameObject Inactive(string name, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Runs one frame with a new NewSceneManger and returns the scene name the stub SceneManager
    /// last recorded, empty if none.
    /// </summary>
    static string StartUp()
    {
        Inactive("SceneManager").AddComponent<NewSceneManger>().gameObject.SetActive(true);
        Host.Step(Frame);
        return SceneManager.GetActiveScene().name;
    }

    static void Main(string[] args)
    {
        string mission = args.Length > 0 ? args[0] : "1";
        Console.WriteLine("start-up loads " + StartUp());

        // Clears the objects and the recorded scene name but not PlayerPrefs or Global, so what
        // the menu saves survives for the second StartUp.
        Host.Reset();
        // Set before the picker is activated, so its Awake or Start can already read it.
        PlayerPrefs.SetInt("levelunlock", 4);
        GameObject reward = Inactive("RewardPanel");
        GameObject weapons = Inactive("MenuWeapons");
        MenuWeaponControlar menu = weapons.AddComponent<MenuWeaponControlar>();
        menu.rewardPanel = reward;
        weapons.SetActive(true);
        GameObject missions = Inactive("LevelSelection");
        LevelSelectionController picker = missions.AddComponent<LevelSelectionController>();
        picker.menuWeaponControlar = menu;
        // The stub Button starts interactable, so the next line turns all twenty off and the
        // printout lists only those the picker enables.
        picker.levels = Enumerable.Range(1, 20).Select(i => new GameObject("Level" + i).AddComponent<Button>()).ToArray();
        Array.ForEach(picker.levels, b => b.interactable = false);
        picker.lockimgelist = Enumerable.Range(1, 20).Select(i => new GameObject("Lock" + i)).ToArray();
        missions.SetActive(true);
        Host.Step(Frame);
        picker.levelbtnClick(mission);
        // Level i is button i - 1; with only the first interactable this prints "unlocked 1".
        Console.WriteLine("menu: unlocked " + string.Join(",", Enumerable.Range(1, 20).Where(i => picker.levels[i - 1].interactable))
            + "; clicked " + mission + ", currentLevel " + Global.currentLevel
            + ", picker hidden " + !missions.activeSelf + ", reward panel shown " + reward.activeSelf);
        Console.WriteLine("start-up now loads " + StartUp());

        Host.Reset();
        GameObject panel = Inactive("GameOverPanel");
        GameObject game = Inactive("GamePlay");
        // Activating at the next line runs GamePlay.Awake, which sets GamePlay.instance.
        game.AddComponent<GamePlay>().gameOver = panel;
        game.SetActive(true);

        // The actors stand 0, 5 and 10 apart on x; patrolling moves them along forward, which is z
        // by default.
        GameObject enemyObject = Actor("Enemy", 0f);
        EnemyController enemy = enemyObject.AddComponent<EnemyController>();
        enemy.isStanding = true;
        enemy.status = enemyObject.GetComponent<Status>();
        enemy.animator = enemyObject.GetComponent<Animator>();
        enemy.patrolBehavior = enemyObject.GetComponent<PatrolBehavior>();
        enemy.navController = enemyObject.GetComponent<NavController>();
        enemy.agent = enemyObject.GetComponent<NavMeshAgent>();
        enemyObject.SetActive(true);

        GameObject civilianObject = Actor("Civilian", 5f);
        CivilianController civilian = civilianObject.AddComponent<CivilianController>();
        civilian.status = civilianObject.GetComponent<Status>();
        civilian.animator = civilianObject.GetComponent<Animator>();
        civilian.patrolBehavior = civilianObject.GetComponent<PatrolBehavior>();
        // Unlike the enemy and the police, the civilian patrols at speed 1 from the first frame,
        // so it can show walking before the first shot.
        civilian.patrolBehavior.enabled = true;
        civilian.patrolBehavior.patrolWalkSpeed = 1f;
        civilian.navController = civilianObject.GetComponent<NavController>();
        civilian.agent = civilianObject.GetComponent<NavMeshAgent>();
        civilianObject.SetActive(true);

        GameObject policeObject = Actor("Police", 10f);
        PolicManCaller police = policeObject.AddComponent<PolicManCaller>();
        police.status = policeObject.GetComponent<Status>();
        police.anim = policeObject.GetComponent<Animator>();
        police.patrilBeahviour = policeObject.GetComponent<PatrolBehavior>();
        policeObject.SetActive(true);

        Global.useTimer = true;
        GameObject timerObject = Inactive("Timer");
        timerObject.AddComponent<Timer>().style = new GUIStyle();
        timerObject.SetActive(true);

        // Tagged MainCamera so a search by that tag finds it.
        Camera camera = Inactive("Camera", "MainCamera").AddComponent<Camera>();
        camera.gameObject.SetActive(true);
        GameObject scope = Inactive("ScopeOverlay");
        // Active from the start, so gun prints True until something deactivates it.
        GameObject gun = new GameObject("Gun");
        GameObject player = Inactive("Player");
        player.AddComponent<FPSController>().gun = gun;
        player.SetActive(true);
        Scrollbar slider = new GameObject("ZoomSlider").AddComponent<Scrollbar>();
        GameObject zoomObject = Inactive("Zoom");
        ZoomController zoom = zoomObject.AddComponent<ZoomController>();
        zoom.slider = slider;
        zoom.zoomTexture = scope;
        zoomObject.SetActive(true);
        new GameObject("Fps").AddComponent<FPSDisplayScript>();

        // At most 900 frames, ending early in the frame the game is over.
        for (int frame = 1; frame <= 15 * 60 && !Global.isGameOver; frame++)
        {
            if (frame == 2 * 60)
            {
                Global.isFirstFire = true;
                Console.WriteLine("-- first shot");
            }
            if (frame == 3 * 60)
            {
                // Press only arms the key; the Step below makes GetKeyDown true for that one
                // frame.
                Host.Press(KeyCode.Z);
            }
            Host.Step(Frame);
            // Once per simulated second, plus the game-over frame, which may fall between seconds.
            if (frame % 60 == 0 || Global.isGameOver)
            {
                Console.WriteLine($"{frame / 60f:0.00}s | {State(enemyObject)} | {State(civilianObject)} | {State(policeObject)}");
                Console.WriteLine($"      left {Global.timeleft:0.00}, fov {camera.fieldOfView:0.0}, scope {scope.activeSelf}, gun {gun.activeSelf}, game over {Global.isGameOver}, labels [{string.Join(" | ", Host.Labels)}]");
            }
        }
    }

    /// <summary>
    /// The tag equals the name; the movement components start disabled, so the actor stands until a
    /// controller enables them.
    /// </summary>
    static GameObject Actor(string name, float x)
    {
        GameObject go = Inactive(name, name);
        go.transform.position = new Vector3(x, 0f, 0f);
        go.AddComponent<Status>();
        go.AddComponent<Animator>();
        go.AddComponent<PatrolBehavior>().enabled = false;
        go.AddComponent<NavController>().enabled = false;
        go.AddComponent<NavMeshAgent>().enabled = false;
        return go;
    }

    /// <summary>
    /// Speed shows 0 when standing. At speed 1 along (0, 0, 1), 60 frames of 1/60 s move an actor
    /// from (5, 0, 0) to (5.00, 0.00, 1.00).
    /// </summary>
    static string State(GameObject actor)
    {
        PatrolBehavior patrol = actor.GetComponent<PatrolBehavior>();
        string state = !patrol.enabled ? "standing" : actor.GetComponent<Animator>().GetBool("IsRun") ? "running" : "walking";
        return $"{actor.name} {state} speed {(patrol.enabled ? patrol.patrolWalkSpeed : 0f)} at {actor.transform.position}";
    }
}
