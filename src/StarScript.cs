/*
 * Collectible star that is moved to x 160 if it spawns left of that point. When the player clone
 * enters, it plays its sound, adds one to the player's star count, starts the collect animation
 * and destroys itself after 1 s.
 */
using UnityEngine;

public class StarScript : MonoBehaviour
{
AudioSource aud;
void Start()
{

	aud= gameObject.GetComponent<AudioSource>();
	if(transform.position.x < 160f)
	{
	  Vector3 vec= transform.position;
	 vec.x =160f;
	 transform.position = vec;
	}
}
void OnTriggerEnter2D(Collider2D collider)
	 {
	 
	 	if(collider.gameObject.name == "Player(Clone)")
		{
			aud.Play();
			CircleCollider2D circol = gameObject.GetComponent<CircleCollider2D>();
			// Removing the collider stops further triggers during the 1 s before the star is
			// destroyed, so each star counts once.
			Destroy(circol);
			PlayerControll plc= collider.gameObject.GetComponent<PlayerControll>();
			plc.star++;
			
			Animator manim = gameObject.GetComponent<Animator>();
		    manim.SetInteger("collect",1);
			 Destroy(gameObject, 1f);
		}
		
	
	 }
}
