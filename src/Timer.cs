/*
 * Counts targetTime down while useTimer is on and the game is running, copies it to
 * Global.timeleft and sets Global.isGameOver at zero. From six seconds left the label turns red,
 * and the ShowTime and HideTime Invoke loop makes it blink every half second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    [HideInInspector]
    public float targetTime = 10f;

    private bool ShowlLabel = true;

    private Rect rectTime = new Rect(Screen.width / 2, 70f, 150f, 100f);

    public GUIStyle style;

    private void Start()
    {
        Invoke("ShowTime", 0.5f);
    }

    private void Update()
    {
        if (Global.useTimer)
        {
            if (!Global.isPause && !Global.isGameOver && !Global.isSuccess && Global.isGameStart)
            {
                targetTime -= Time.deltaTime;
                Global.timeleft = targetTime;
            }
            // This check also runs while paused, so a time at or below zero is clamped to 0 and
            // ends the game.
            if (targetTime <= 0f)
            {
                targetTime = 0f;
                Global.isGameOver = true;
            }
            if (targetTime <= 6f)
            {
                style.normal.textColor = Color.red;
            }
        }
    }

    private void OnGUI()
    {
        if (Global.useTimer && ShowlLabel)
        {
            GUI.Label(rectTime, ((int)targetTime).ToString(), style);
        }
    }

    private void ShowTime()
    {
        ShowlLabel = true;
        Invoke("HideTime", 0.5f);
    }

    private void HideTime()
    {
        if (targetTime <= 6f)
        {
            ShowlLabel = false;
        }
        Invoke("ShowTime", 0.5f);
    }
}
