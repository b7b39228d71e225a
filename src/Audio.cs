/*
 * Gives each configured Sound its own AudioSource on this object at Awake, copying its clip and
 * volume, so play can later start a sound chosen by name.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
    public Sound[] sounds;

    private void Awake()
    {
        foreach (Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.volume = s.volume;
            s.source.clip = s.clip;
        }
    }
    public void play(string name)
    {
        Sound s = System.Array.Find(sounds, sound => sound.name == name);
        s.source.Play();
    }
}
