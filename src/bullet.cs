/*
 * Moves the object along its local right axis at speed units per second every frame; the last
 * bullet to run Awake becomes instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bullet : MonoBehaviour
{
    public static bullet instance;
    public float speed;
    public float dame;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {

    }

    void Update()
    {
        transform.Translate(Vector3.right * speed * Time.deltaTime);
    }

    IEnumerator DestroyBullet() {
        yield return new WaitForSeconds(0.3f);

    }
}
