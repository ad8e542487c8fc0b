using UnityEngine;

/// <summary>
/// Melee unit summoned with general gems: it walks, probes and strikes as butcher does, with its
/// own saved power and health.
/// </summary>
public class general : butcher
{
    public static new general instance;

    private void Awake()
    {
        instance = this;
        dame = PlayerPrefs.GetFloat("powgen");
        health = PlayerPrefs.GetFloat("hpgen");
    }

    /// <summary>
    /// On death it frees its slot, plays "die" once and is removed after 0.8 s.
    /// </summary>
    public void TruMauGen(float value)
    {
        TruMauButcher(value);
    }

    /// <summary>
    /// Heals up to "hpgen".
    /// </summary>
    public void HoiMauGen(float value)
    {
        Debug.Log("mau general " + health);
        health += value;
        if (health >= PlayerPrefs.GetFloat("hpgen"))
        {
            health = PlayerPrefs.GetFloat("hpgen");
        }
    }
}
