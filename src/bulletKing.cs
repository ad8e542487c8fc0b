/*
 * A king-zombie projectile that flies straight toward where the player stood when it spawned. It
 * is removed 4 s after its first frame or on touching an objdeletebullet-tagged object.
 */
using UnityEngine;

public class bulletKing : MonoBehaviour
{

    public GameObject player;
    public GameObject Kingzombie;

    Vector2 pos;

    // Use this for initialization
    void Start()
    {
        pos = new Vector2(player.transform.position.x - transform.position.x, player.transform.position.y - transform.position.y);
    }


    // Update is called once per frame
    void Update()
    {
        // The step is not normalized, so the speed grows with the starting gap, which is covered
        // in 0.5 s.
        transform.Translate(pos * 2f * Time.deltaTime);
        Destroy(gameObject, 4f);
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "objdeletebullet")
        {
            Destroy(gameObject);
        }
    }

}
