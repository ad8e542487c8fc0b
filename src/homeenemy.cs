/*
 * Tracks the enemy base's health, lowering it by the "gunpow" preference whenever a
 * "bullet"-tagged collider hits and showing the remainder on a fill image. Hits only raise flags;
 * Update reads them on the next frame to notify the scene controller and, once, start its Win
 * coroutine.
 */
using UnityEngine;
using UnityEngine.UI;


public class homeenemy : MonoBehaviour
{
    public static homeenemy instance;

    public float healthEnemy;
    public Image imgHomeenemy;
    public bool check;
    public bool win;
    public bool iswin;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {

        healthEnemy = PlayerPrefs.GetFloat("healthenemy");
        check = false;
        win = false;
        iswin = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (check)
        {
            
            // Clearing first means each frame with hits sets the controller flag once.
            check = false;
            GameSceneControl.instance.khoaInstallEnemy = true;

        }
        if (iswin)
        {
            iswin = false;
            StartCoroutine(GameSceneControl.instance.Win());
        }

    }



    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "bullet")
        {
            
           TruMauHomeEnemy(PlayerPrefs.GetFloat("gunpow"));
           Destroy(collider.gameObject);
          

        }

    }

    public void TruMauHomeEnemy(float value)
    {
        healthEnemy = healthEnemy - value;
 

        // Fill is the share of the stored maximum, e.g. 75 of 100 gives 0.75.
        imgHomeenemy.fillAmount = healthEnemy / PlayerPrefs.GetFloat("healthenemy");
        
        check = true;

        // Overshoot can push health below zero, so it is clamped.
        if (healthEnemy <= 0)
        {
            if (!win)
            {
                iswin = true;
                win = true;
                healthEnemy = 0f;
                imgHomeenemy.fillAmount = 0f;
                imgHomeenemy.fillAmount = healthEnemy;
            }
        }



    }
}
