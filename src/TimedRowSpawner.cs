/*
 * Spawns paired boxes that step from the left lanes to the right and back. Each row1 run warns a
 * lane pair, waits 0.5 seconds, spawns boxes there and then schedules row1void to start the next
 * run. count carries the position in a 25-run cycle, and start makes the six-second opening wait
 * happen only once.
 */
using UnityEngine;
using System.Collections;

public class TimedRowSpawner : MonoBehaviour {
	
	public GameObject warning;
	public GameObject box;
	public GameObject bomb;
	float Rx;
	float Rx1;
	float Rx2;
	float Rx3;
	float Rx4;
	float Rx5;
	float Rx6;
	float Rx7;
	float Rx8;
	int Ry;
	bool start;
	int count =0;
	public int BoxNumber = 1;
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
	int offset = 7;
	// Use this for initialization
	void Start () {
		box = (GameObject)Resources.Load("prefab/Box4", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		StartCoroutine("row1", 7f);
	}
	
	IEnumerator row1(float someParameter) {
		if (start == false) {
			start = true;
			yield return new WaitForSeconds(6);
		}
		// Count 0 uses lanes one and two, 3 uses three and four, 6 uses five and six, and 9 uses
		// seven and eight; counts 12 to 21 walk the same pairs back to the left.
		if (count == 0 || count == 21) {
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
		}
		if (count == 3 || count == 18) {
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
		}
		if (count == 6 || count == 15) {
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
		}
		if (count == 9 || count == 12) {
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight,Ywarning,1), transform.rotation);
		}
		yield return new WaitForSeconds(0.5f);
		if (count == 0 || count == 21) {
			Instantiate(box, new Vector3(Xone,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yeight,1), transform.rotation);
		}
		if (count == 3 || count == 18) {
			Instantiate(box, new Vector3(Xthree,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yeight,1), transform.rotation);
		}
		if (count == 6 || count == 15) {
			Instantiate(box, new Vector3(Xfive,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Yeight,1), transform.rotation);
		}
		if (count == 9 || count == 12) {
			Instantiate(box, new Vector3(Xseven,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yeight,1), transform.rotation);
		}
		// Counts 22 to 24 spawn nothing, and 25 wraps to 0, so the left pair appears at count 21
		// and again four runs later.
		count = count + 1;
		if (count == 25) {
			count = 0;
		}
		// The next run is scheduled with no delay, so each run lasts about as long as its 0.5
		// second wait.
		Invoke ("row1void", 0);
	}
	void row1void() {
		StartCoroutine("row1", 5f);
	}
	

	void randomvoid() {
		// The int overload excludes 9, and all lane values are above 8, so the chained checks map
		// Rx at most once.
		Rx = Random.Range(1,9);
		if(Rx == 1) {
			Rx = Xone;
		}
		if(Rx == 2) {
			Rx = Xtwo;
		}
		if(Rx == 3) {
			Rx = Xthree;
		}
		if(Rx == 4) {
			Rx = Xfour;
		}
		if(Rx == 5) {
			Rx = Xfive;
		}
		if(Rx == 6) {
			Rx = Xsix;
		}
		if(Rx == 7) {
			Rx = Xseven;
		}
		if(Rx == 8) {
			Rx = Xeight;
		}
	}
}
