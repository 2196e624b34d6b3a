/*
 * SetMusic plays the AudioSource of the last Music to awake, so one must have awoken first.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    public static Music Instance;

    private AudioSource _audio;

    private void Awake()
    {
        Instance = this;
        _audio = GetComponent<AudioSource>();
    }

    public static void SetMusic()
    {
        Instance._audio.Play();
    }
}
