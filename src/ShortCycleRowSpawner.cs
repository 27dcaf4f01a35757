/*
 * Sweeps groups of boxes across eight lanes. Each row1 run warns a lane group, waits 0.4 seconds,
 * spawns boxes in the same group and hands off to row1void, which starts the next run. count keeps
 * the position in a 15-run cycle, and start limits the seven-second opening wait to the first run.
 */
using UnityEngine;
using System.Collections;

public class ShortCycleRowSpawner : MonoBehaviour {
	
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
			yield return new WaitForSeconds(7);
		}
		// Count 0 fills lanes one to three, 3 fills four and five, 6 and 9 fill six to eight, and
		// 12 fills four and five again; the cycle then returns to lanes one to three.
		if (count == 0 || count == 15) {
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
		}
		if (count == 3 || count == 12) {
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
		}
		if (count == 6 || count == 9) {
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight,Ywarning,1), transform.rotation);
		}
		// Warnings lead the boxes by 0.4 seconds. Counts with no group still take this wait, so
		// groups arrive about 1.2 seconds apart.
		yield return new WaitForSeconds(0.4f);
		if (count == 0 || count == 15) {
			Instantiate(box, new Vector3(Xone,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yeight,1), transform.rotation);
		}
		if (count == 3 || count == 12) {
			Instantiate(box, new Vector3(Xfour,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yeight,1), transform.rotation);
		}
		if (count == 6 || count == 9) {
			Instantiate(box, new Vector3(Xsix,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yeight,1), transform.rotation);
		}
		count = count + 1;
		// Wrapping at 15 means the run after count 14 sees 0 and starts again with the left group.
		if (count == 15) {
			count = 0;
		}
		// Even with zero delay, this run finishes first, and the next run starts as a separate
		// coroutine instead of nesting inside this one.
		Invoke ("row1void", 0);
	}
	void row1void() {
		StartCoroutine("row1", 5f);
	}
	
	
	void randomvoid() {
		// Range(1, 9) yields 1 to 8, and each lane value is above 8, so at most one mapping
		// applies.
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
