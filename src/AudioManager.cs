using UnityEngine;

/// <summary>
/// The one music and sound player, kept through scene loads; a second copy destroys itself.
/// checkM and checkS are 1 while music or sound is off and 0 while on, and are saved so the next
/// start begins with them.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    public AudioSource music;
    public AudioSource sound;
    public AudioClip[] clips;
    public int checkM;
    public int checkS;

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        checkM = PlayerPrefs.GetInt("checkM");
        checkS = PlayerPrefs.GetInt("checkS");
        music.volume = 1 - checkM;
        sound.volume = 1 - checkS;
        music.loop = true;
        music.Play();
    }

    /// <summary>
    /// Volume 0 turns the music off and 1 turns it on; the flag follows and is saved.
    /// </summary>
    public void ChangeValueMusic(float value)
    {
        music.volume = value;
        checkM = value > 0 ? 0 : 1;
        PlayerPrefs.SetInt("checkM", checkM);
    }

    public void ChangeValueSound(float value)
    {
        sound.volume = value;
        checkS = value > 0 ? 0 : 1;
        PlayerPrefs.SetInt("checkS", checkS);
    }

    public void PlaySound(AudioSound audioSound)
    {
        sound.PlayOneShot(clips[(int)audioSound]);
    }
}
