/*
 * On Awake, briefly blinks a cursor and then types a fixed message into a Text one character per
 * speed interval. It plays a one-shot sound for each character and shows the continue button at
 * the end.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TypeWriter : MonoBehaviour
{
    private GameObject introCanvas;

    public Text text;

    private string msg = "I'm leaving the criminal life once and for all for you. I love to start a \n family with you. \n Will you marry me?";

    private TypingSoundPlayer typingSound;

    public AudioSource audioSource;

    public GameObject btnContinu;

    private void Awake()
    {
        StartCoroutine(writeText(text, msg, 0.1f));
    }

    private IEnumerator writeText(Text obj, string text, float speed)
    {
        string tempText = string.Empty;
        obj.text = "_";
        yield return new WaitForSeconds(0.1f);
        obj.text = " ";
        yield return new WaitForSeconds(0.1f);
        obj.text = "_";
        yield return new WaitForSeconds(0.1f);
        obj.text = " ";
        yield return new WaitForSeconds(0.1f);
        obj.text = string.Empty;
        // Each step shows tempText with a trailing underscore as a cursor, and the final
        // assignment removes it. At 0.1s per character, a 100-character message takes about 10s
        // plus the 0.4s blink.
        for (int i = 0; i < text.Length; i++)
        {
            tempText += text[i];
            obj.text = tempText + "_";
            StartCoroutine(playTypingSound());
            yield return new WaitForSeconds(speed);
        }
        obj.text = text;
        btnContinu.SetActive(true);
    }

    public IEnumerator playTypingSound()
    {
        audioSource.PlayOneShot(audioSource.clip);
        yield return null;
    }
}
