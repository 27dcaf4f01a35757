/*
 * Builds a widening wall of boxes starting from the left lane. Each row1 run warns a set of lanes,
 * waits 0.3 seconds and spawns boxes at Yone in those lanes; row1void then starts the next run 0.5
 * seconds later. count grows by one per run and never wraps.
 */
using UnityEngine;
using System.Collections;

public class SlidingRowSpawner : MonoBehaviour {

	public GameObject warning;
	public GameObject box;
	bool start;
	int count =0;
	float Xone = 143;
	float Xtwo = 158;
	float Xthree = 173;
	float Xfour = 188;
	float Xfive = 203;
	float Xsix = 218;
	float Xseven = 233;
	float Xeight = 248;
	float Ywarning = 193;
	float Yone = 243;
	float Ytwo = 258;
	float Ythree = 273;
	float Yfour = 288;
	float Yfive = 303;
	float Ysix = 218;
	float Yseven = 333;
	float Yeight = 248;
	// Use this for initialization
	void Start () {
		box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		StartCoroutine("row1", 7f);
	}
	
	IEnumerator row1(float someParameter) {

		if (start == false) {
			start = true;
			yield return new WaitForSeconds(7);
		}
		// Lane one appears for counts 0 to 8, and each further lane joins at a later count and
		// drops out at 8. For example, count 0 gives lane one, 3 gives lanes one to four, 4 and 5
		// give one to five, and 7 gives one to seven.
		if (count <= 8) {
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
		}
		if (count >= 1 && count < 8) {
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
		}
		if (count >= 2 && count < 8) {
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
		}
		// From lane four on, warnings use z = 2 instead of 1.
		if (count >= 3 && count < 8) {
			Instantiate(warning, new Vector3(Xfour,Ywarning,2), transform.rotation);
		}
		if (count >= 4 && count < 8) {
			Instantiate(warning, new Vector3(Xfive,Ywarning,2), transform.rotation);
		}
		if (count >= 6 && count < 8) {
			Instantiate(warning, new Vector3(Xsix,Ywarning,2), transform.rotation);
		}
		if (count == 7) {
			Instantiate(warning, new Vector3(Xseven,Ywarning,2), transform.rotation);
		}
		yield return new WaitForSeconds(0.3f);
		if (count <= 8) {
			Instantiate(box, new Vector3(Xone,Yone,2), transform.rotation);
		}
		if (count >= 1 && count < 8) {
			Instantiate(box, new Vector3(Xtwo,Yone,2), transform.rotation);
		}
		if (count >= 2 && count < 8) {
			Instantiate(box, new Vector3(Xthree,Yone,2), transform.rotation);
		}
		if (count >= 3 && count < 8) {
			Instantiate(box, new Vector3(Xfour,Yone,2), transform.rotation);
		}
		if (count >= 4 && count < 8) {
			Instantiate(box, new Vector3(Xfive,Yone,2), transform.rotation);
		}
		if (count >= 6 && count < 8) {
			Instantiate(box, new Vector3(Xsix,Yone,2), transform.rotation);
		}
		if (count == 7) {
			Instantiate(box, new Vector3(Xseven,Yone,2), transform.rotation);
		}
		// Past count 8 every check fails, so runs keep restarting but spawn nothing.
		count = count + 1;
		Invoke ("row1void", 0.5f);
	}
	void row1void() {
		StartCoroutine("row1", 0f);
	}
}
