/*
 * Keeps one audio manager reachable through a static field, plus a growing list of audio sources.
 * Awake stores the instance and makes the effect and music sources, which PlaySingle and PlayMusic
 * reuse. PlaySingleLoop adds a new looping source on each call, and StopSingle stops every listed
 * source whose clip matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager audioManager;
    public AudioSource efxSource;
    public AudioSource musicSource;

    public List<AudioSource> sources = new List<AudioSource>();

    void Awake()
    {
        audioManager = this;
        DontDestroyOnLoad(gameObject);
        efxSource = AddSource();
        musicSource = AddSource();
    }

    AudioSource AddSource()
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        sources.Add(source);
        return source;
    }

    public void PlaySingle(AudioClip clip, bool keepPlaying = false)
    {
        // With keepPlaying set, a clip still sounding on the effect source is left alone and the
        // new clip is dropped.
        if (keepPlaying && efxSource.isPlaying)
        {
            return;
        }
        efxSource.clip = clip;
        efxSource.Play();
    }

    public void PlaySingleLoop(AudioClip clip)
    {
        AudioSource source = AddSource();
        source.clip = clip;
        source.loop = true;
        source.Play();
    }

    public void StopSingle(AudioClip clip)
    {
        foreach (AudioSource source in sources)
        {
            if (source.clip == clip)
            {
                source.Stop();
            }
        }
    }

    public void PlayMusic(AudioClip clip)
    {
        musicSource.clip = clip;
        musicSource.Play();
    }
}
