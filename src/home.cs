using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The player's base. Enemies strike it through TruMauHome; its bar shows the health left, and
/// when it first reaches 0 the game scene is told once to start Loss.
/// </summary>
public class home : MonoBehaviour
{
    public static home instance;

    public float healthHome;
    public Image imgHome;
    public bool loss;
    public bool isloss;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        healthHome = PlayerPrefs.GetFloat("healthhome");
        loss = false;
        isloss = false;
    }

    // Update is called once per frame
    void Update()
    {
        // A hit only sets the flag; Update clears it and passes it to the game scene once.
        if (isloss)
        {
            isloss = false;
            StartCoroutine(GameSceneControl.instance.Loss());
        }
    }

    public void TruMauHome(float value)
    {
        healthHome = healthHome - value;
        // Bar shows the remaining share of starting health, e.g. 600 left of 800 gives 0.75.
        imgHome.fillAmount = healthHome / PlayerPrefs.GetFloat("healthhome");

        if (healthHome <= 0)
        {
            // loss stays set, so later hits at zero health never report another defeat.
            if (!loss)
            {
                isloss = true;
                loss = true;
                healthHome = 0f;
                imgHome.fillAmount = 0f;
            }
        }
    }
}
