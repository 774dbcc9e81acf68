/*
 * Holds the most recently awakened SoundManager in a static field and plays its ButtonClickSound
 * on request.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public AudioSource ButtonClickSound;

    void Awake()
    {
        instance = this;
    }

    public void OnButtonPressedSound()
    {
        ButtonClickSound.Play();
    }
}
