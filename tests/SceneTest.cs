using UnityEngine;
using UnityEngine.AI;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Empties the scene, the prefs and the Global flags the tests use, and builds objects as a scene
/// holds them: inactive while their fields are wired, then activated.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Global.isFirstFire = Global.isLastBullet = Global.isActionCam = false;
        Global.isPause = Global.isSuccess = Global.isGameOver = Global.useTimer = Global.isRain = false;
        Global.isGameStart = true;
        Global.currentLevel = 1;
        Global.currentMarkeet = Global.MARKEET.GOOGLE_PLAY;
    }

    protected static T Make<T>(string name, System.Action<T> wire = null) where T : MonoBehaviour, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        T script = go.AddComponent<T>();
        wire?.Invoke(script);
        go.SetActive(true);
        return script;
    }

    protected static GameObject Thing(string name, string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        return go;
    }

    /// <summary>An actor as the levels hold one: health, animation, a patrol that is off, navigation.</summary>
    protected static GameObject Actor(string tag)
    {
        GameObject go = Thing(tag, tag, false);
        go.AddComponent<Status>();
        go.AddComponent<Animator>();
        go.AddComponent<PatrolBehavior>().enabled = false;
        go.AddComponent<NavController>();
        go.AddComponent<NavMeshAgent>();
        go.AddComponent<Collider>();
        return go;
    }

    protected static void Run(float seconds, float frame = 0.25f)
    {
        for (int i = 0; i < System.Math.Round(seconds / frame); i++)
        {
            Host.Step(frame);
        }
    }

    protected static void Enter(Component trigger, GameObject other)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }
}
