// Stand-in for the Unity components the scripts touch besides physics: UnityEngine.UI's Image
// and Text, Animator, and AudioSource/AudioClip. There is no screen and no sound device: they
// hold what was set, and the start's `show` prints it.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        [System.NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Plays nothing audible; it keeps its clip and volume.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public void Play() { }
        public void PlayOneShot(AudioClip oneShot) { }
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : MonoBehaviour
    {
        float fill = 1f;
        /// <summary>Kept between 0 and 1, as Unity's Image keeps it.</summary>
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0f, 1f); }
        public bool raycastTarget = true;
    }

    public sealed class Text : MonoBehaviour
    {
        public string text = "";
    }
}
