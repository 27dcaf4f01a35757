/*
 * Moves this window under the Canvas object, resets its scale and places it at a fixed position.
 */
using UnityEngine;

public class FinishWindowPosition : MonoBehaviour
{
	void Start()
	{ 
		GameObject cav = GameObject.Find("Canvas");
		
		gameObject.transform.parent = cav.transform;
		transform.localScale = new Vector3(1f,1f,1f);
		transform.position = new Vector3(190f,100f,0f);
	}
}
