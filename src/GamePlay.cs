using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public static GamePlay instance;

    // The game-over panel, shown when the round is lost.
    public GameObject gameOver;

    void Awake()
    {
        instance = this;
    }
}
