/*
 * Trigger that removes itself after 0.5 s and destroys each box-tagged object it touches.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{  
	void Start () {
		Destroy(gameObject, 0.5f);
	}
	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.gameObject.tag == "box")
		{
			Destroy(collider.gameObject);
		}
		
	
	}
}
