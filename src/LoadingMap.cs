/*
 * Fills a UI image in fifty steps of 0.1 seconds, about five seconds, while sliding an object
 * toward posEnd. Once the bar is full it loads the MapSelect scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LoadingMap : MonoBehaviour
{
    [SerializeField] private Image loading;
    private float dem = 0;
    public GameObject obj;
    public Transform posEnd;
    private float time = 50;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Loadingbar());
        Time.timeScale = 1;
        
    }

    // Update is called once per frame
    private void Update()
    {
        // Moves at most 1.75 units per second and stops on posEnd without overshooting.
        obj.transform.position = Vector3.MoveTowards(obj.transform.position, posEnd.position, Time.deltaTime * 1.75f);
       

    }
    IEnumerator Loadingbar()
    {
        while (dem < time)
        {
            dem++;
            // The fill grows 0.02 per step and reaches 1 on the fiftieth.
            loading.fillAmount = dem / time;
            yield return new WaitForSeconds(0.1f);
            
        }
        if (dem >= time)
        {
            SceneManager.LoadScene("MapSelect");
        }
        
    }
}
