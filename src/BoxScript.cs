/*
 * Falling box that reads the player's slow mode shortly after it spawns and, if slow mode is on,
 * raises its own gravity scale to 5. Its first contact with a ground, box or box2 surface sets hit
 * and plays its sound 0.2 s later. Menu boxes skip the slow check and are pushed sideways on that
 * contact.
 */
using UnityEngine;

using UnityEngine.UI;

public class BoxScript : MonoBehaviour
{  
	 private bool slowon;
	 private bool  soundonce;
	 private AudioSource aud;
	 public bool ifmenu;
	 public bool hit;
	void Start()
	{
		aud = gameObject.GetComponent<AudioSource>();
	 
		if(!(ifmenu))
		{
			// The delay gives the object named Player(Clone) time to exist before set looks it up
			// by name.
			Invoke("set",0.3f);
		}

		
	}
	void set()
	{ 
		GameObject pl = GameObject.Find("Player(Clone)");
		PlayerControll plc = pl.GetComponent<PlayerControll>();
		slowon = plc.slowon;
		
		if(slowon)
		{
			Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
			body.gravityScale = 5;
		}
	}

	 
	 void OnCollisionEnter2D(Collision2D collider)
	 {
	 	// soundonce lets only the first qualifying contact count, so later collisions play no
	 	// sound and add no push.
	 	if(!(soundonce))
		{  
		 	if(collider.gameObject.tag == "ground" || collider.gameObject.tag == "box")
			{
				hit = true;
			}
			if(collider.gameObject.tag == "ground" || collider.gameObject.tag == "box" || collider.gameObject.tag == "box2" )
			{
				Invoke("playdelay", 0.2f);
				soundonce = true;
				hit = true;
				
				if(ifmenu)
				{
					Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
					body.AddForce(new Vector2(30000, 0));
				}
				
			 }
		}
	
	 }
	 void playdelay()
	 {
	 	aud.Play();
	 }
	 
}
