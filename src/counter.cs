/*
 * Spawns the three prefab at a fixed point, then two after 2 seconds and one after 4; nothing here
 * removes them.
 */
using UnityEngine;

public class counter : MonoBehaviour {
	public Transform one;
	public Transform two;
	public Transform three;
	// Use this for initialization
	void Start () {
		Instantiate (three, new Vector3(207, 100, 0), transform.rotation);
		Invoke ("twovoid", 2);
		Invoke ("onevoid", 4);
	}
	
	void twovoid(){
		Instantiate (two, new Vector3(207, 100, 0), transform.rotation);
	}
	void onevoid(){
		Instantiate (one, new Vector3(207, 100, 0), transform.rotation);
	}
	
}
