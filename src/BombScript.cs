/*
 * Bomb that, outside the menu, copies the player's slowon flag and sets its own gravity scale to 5
 * when it is set, then, on hitting anything tagged ground or box, spawns the explosion prefab at
 * its own pose and removes itself.
 */
using UnityEngine;

public class BombScript : MonoBehaviour
{

    public Transform explosion;
    private bool slowon;

    private AudioSource aud;
    public bool ifmenu;
    public int level;

    void Start()
    {
        if (ifmenu == false)
        {
            // Needs an object named exactly Player(Clone) that carries PlayerControll; if Find
            // returns null, the GetComponent call throws.
            GameObject player = GameObject.Find("Player(Clone)");
            PlayerControll plc = player.GetComponent<PlayerControll>();
            slowon = plc.slowon;
            if (slowon == true)
            {
                Rigidbody2D rigidbody = gameObject.GetComponent<Rigidbody2D>();
                rigidbody.gravityScale = 5;
            }
        }
    }

    void OnCollisionEnter2D(Collision2D collider)
    {
        if (collider.gameObject.tag == "ground" || collider.gameObject.tag == "box")
        {
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

}
