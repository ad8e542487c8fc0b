/*
 * Drives the main menu. On start it sets the time scale back to 1 and normalizes several
 * PlayerPrefs flags to 0 or 1. It then shows the sound and music toggle buttons that match
 * AudioManager's current state. The public methods are button handlers: they open and close the
 * settings panel, switch sound or music through AudioManager while swapping the paired buttons,
 * quit, or load MapSelect. AudioManager.instance must exist before this Start runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public static Menu instance;
    public GameObject btnSoundOn;
    public GameObject btnSoundOff;
    public GameObject btnMusicOn;
    public GameObject btnMusicOff;
    public GameObject btnClose;
    public GameObject panelSetting;
    public GameObject btnQuit;

    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1;
        // A stored 1 is written back unchanged, and any other value becomes 0. That includes a
        // missing key, which GetInt reads as 0, and a value such as 5. Afterwards each flag below
        // exists and holds only 0 or 1.
        if (PlayerPrefs.GetInt("daxemQC") != 1)
        {
            PlayerPrefs.SetInt("daxemQC", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daxemQC", 1);
        }
        if (PlayerPrefs.GetInt("daUpGen") != 1)
        {
            PlayerPrefs.SetInt("daUpGen", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpGen", 1);
        }
        if (PlayerPrefs.GetInt("daUpGun") != 1)
        {
            PlayerPrefs.SetInt("daUpGun", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpGun", 1);
        }
        if (PlayerPrefs.GetInt("daUpBut") != 1)
        {
            PlayerPrefs.SetInt("daUpBut", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpBut", 1);
        }
        if (PlayerPrefs.GetInt("daUpBomb") != 1)
        {
            PlayerPrefs.SetInt("daUpBomb", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpBomb", 1);
        }
        if (PlayerPrefs.GetInt("daUpTanker") != 1)
        {
            PlayerPrefs.SetInt("daUpTanker", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpTanker", 1);
        }
        if (PlayerPrefs.GetInt("daUpFlower") != 1)
        {
            PlayerPrefs.SetInt("daUpFlower", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpFlower", 1);
        }
        if (PlayerPrefs.GetInt("daUpSoTienUp") != 1)
        {
            PlayerPrefs.SetInt("daUpSoTienUp", 0);
        }
        else
        {
            PlayerPrefs.SetInt("daUpSoTienUp", 1);
        }
        // QC Reward
        if (PlayerPrefs.GetInt("xemQC") != 1)
        {
            PlayerPrefs.SetInt("xemQC", 0);
        }
        else
        {
            PlayerPrefs.SetInt("xemQC", 1);
        }

        // Setting music
        if (AudioManager.instance.checkM == 0)
        {
            btnMusicOff.SetActive(false);
            btnMusicOn.SetActive(true);
        }
        if (AudioManager.instance.checkM == 1)
        {
            btnMusicOff.SetActive(true);
            btnMusicOn.SetActive(false);
        }

        // Setting Sound
        if (AudioManager.instance.checkS == 0)
        {
            btnSoundOff.SetActive(false);
            btnSoundOn.SetActive(true);
        }
        if (AudioManager.instance.checkS == 1)
        {
            btnSoundOff.SetActive(true);
            btnSoundOn.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Setting()
    {
        panelSetting.SetActive(true);
        // The quit button stays hidden while settings are open, and Close restores it.
        btnQuit.SetActive(false);
    }
    public void Close()
    {
        panelSetting.SetActive(false);
        btnQuit.SetActive(true);
    }
    public void OffSound()
    {
        // Each sound and music handler keeps exactly one button of its pair visible.
        AudioManager.instance.ChangeValueSound(0);
        btnSoundOff.SetActive(true);
        btnSoundOn.SetActive(false);
    }
    public void OnSound()
    {
        AudioManager.instance.ChangeValueSound(1);
        btnSoundOff.SetActive(false);
        btnSoundOn.SetActive(true);
    }
    public void OffMusic()
    {
        AudioManager.instance.ChangeValueMusic(0);
        btnMusicOff.SetActive(true);
        btnMusicOn.SetActive(false);
    }
    public void OnMusic()
    {
        AudioManager.instance.ChangeValueMusic(1);
        btnMusicOff.SetActive(false);
        btnMusicOn.SetActive(true);
    }
    public void Quit()
    {
        // In the editor this call does nothing, so the menu stays open.
        Application.Quit();
    }
    public void GoMapSelect()
    {
        SceneManager.LoadScene("MapSelect");
    }
}
