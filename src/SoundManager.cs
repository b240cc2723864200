using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sound player of the scene (instance is null when the scene has none); the clips are set in the
/// editor. playSound plays a clip on a new AudioSource of this object, listed in playingSoundList
/// until it has finished (callers find a playing clip there to mute it).
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public AudioClip btnClickSound;
    public AudioClip startMarchSound;
    public AudioClip heroMarchSound;
    public AudioClip releaseHero;
    public AudioClip killHero;

    public List<AudioSource> playingSoundList = new List<AudioSource>();

    /// <summary>
    /// Plays clip now. Does nothing without a SoundManager or a clip. The second argument is 0
    /// wherever it is given and changes nothing.
    /// </summary>
    public static void playSound(AudioClip clip, int nParam = 0)
    {
        if (instance == null || clip == null)
        {
            return;
        }
        AudioSource pSource = instance.gameObject.AddComponent<AudioSource>();
        pSource.clip = clip;
        pSource.Play();
        instance.playingSoundList.Add(pSource);
    }

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        for (int i = playingSoundList.Count - 1; i >= 0; i--)
        {
            AudioSource pSource = playingSoundList[i];
            if (pSource == null)
            {
                playingSoundList.RemoveAt(i);
            }
            else if (!pSource.isPlaying)
            {
                playingSoundList.RemoveAt(i);
                Destroy(pSource);
            }
        }
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
