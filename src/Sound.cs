/*
 * Inspector entry holding a name, clip and volume; Audio fills in source.
 */
using UnityEngine;

[System.Serializable]
public class Sound 
{
   public string name;
   public AudioClip clip;
   
   [Range (0f,1f)]
   public float volume;
   [HideInInspector]
   public AudioSource source;
}
