/*
 * Shows frame time and frame rate in the top-left corner. Update keeps a smoothed frame time, and
 * OnGUI turns it into the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSDisplayScript : MonoBehaviour
{
    float timeA;
    public int fps;
    public int lastFPS;
    public GUIStyle textStyle;
    public float h = 10;
    public float w = 10;
    private float deltaTime = 0.0f;

    void Update()
    {
        // Moves the average a tenth of the way toward each new frame time, so 0.020 followed by a
        // 0.010 frame becomes 0.019.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;
        GUIStyle style = new GUIStyle();


        Rect rect = new Rect(0, 0, Screen.width * w, Screen.height * h);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = h * 2 / 10;
        style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);
    }
}
