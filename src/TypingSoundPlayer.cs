/*
 * Loads every asset under the Resources "Audio" folder into typingSounds on Awake. Each
 * playTypingSound call then plays one of them at random on the AudioSource of the object named
 * TypingAudioSource.
 */
using System.Collections;
using UnityEngine;

public class TypingSoundPlayer : MonoBehaviour
{
    private AudioClip[] typingSounds;

    private AudioSource audioSource;

    private int size;

    private void Awake()
    {
        int idx = 0;
        audioSource = GameObject.Find("TypingAudioSource").GetComponent<AudioSource>();
        Object[] audioAssets = Resources.LoadAll("Audio");
        size = audioAssets.Length;
        typingSounds = new AudioClip[size];
        foreach (Object obj in audioAssets)
        {
            typingSounds[idx] = obj as AudioClip;
            idx++;
        }
    }

    public IEnumerator playTypingSound()
    {
        // Integer Random.Range excludes its upper bound, so the index runs from 0 to size-1.
        audioSource.PlayOneShot(typingSounds[Random.Range(0, size)]);
        yield return null;
    }
}
