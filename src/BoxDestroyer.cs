using UnityEngine;

public class BoxDestroyer : MonoBehaviour {
	BoxScript b;
	// Use this for initialization
	void Start () {
		// Requires a parent carrying BoxScript; a missing one throws here.
		b = gameObject.transform.parent.GetComponent<BoxScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if (b.hit) {
			Destroy (gameObject);
		}
	}
	
	void OnTriggerEnter2D(Collider2D collider){
		if(collider.gameObject.tag =="box" ||collider.gameObject.tag =="box2"||collider.gameObject.tag =="ground"||collider.gameObject.tag =="player"){
			Destroy(collider);
		}
	}
}
