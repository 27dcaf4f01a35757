/*
 * Spawns one box per run in a random lane, along with fixed multi-lane walls and bomb drops tied
 * to particular count values. Each run of row1 picks lanes through randomvoid, places warnings,
 * spawns any bombs, waits one second and then spawns boxes. row1void starts the next run at once,
 * but only while less than 60 seconds of level time have passed. Rx1, Rx5 and Rx6 hold the picked
 * lane positions between these steps.
 */
using UnityEngine;
using System.Collections;

public class RandomBombSpawner : MonoBehaviour {
	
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
	int offset = 12;
	// Use this for initialization
	void Start () {
		box = (GameObject)Resources.Load("prefab/Box5", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		StartCoroutine("row1", 7f);
	}
	
	IEnumerator row1(float someParameter) {
		Debug.Log (Time.timeSinceLevelLoad);
		if (start == false) {
			start = true;
			yield return new WaitForSeconds(7);
		}
		// At count 500, six lanes are warned and lanes five and six stay open; at 900, lanes two
		// and three stay open instead.
		if (count == 500) {
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight,Ywarning,1), transform.rotation);
		}
		if (count == 900) {
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight,Ywarning,1), transform.rotation);
		}
		// On the other counts, Rx1 gets a new random lane; on 500 and 900 it keeps the lane from
		// the previous run.
		if (count != 500 && count != 900) {
			randomvoid();
			Rx1 = Rx;
			Instantiate(warning, new Vector3(Rx1,Ywarning,1), transform.rotation);
		}
		randomvoid();
		Rx5 = Rx;
		// Redraws until Rx5 differs from every earlier pick it is checked against, so the first
		// bomb lane avoids the box lane held in Rx1.
		while (Rx5 == Rx1 || Rx5 == Rx2 || Rx5 == Rx3 || Rx5 == Rx4) {
			randomvoid();
			Rx5 = Rx;
		}
		randomvoid();
		Rx6 = Rx;
		// Rx6 must also differ from Rx5, so the two bomb lanes are always distinct.
		while (Rx6 == Rx1 || Rx6 == Rx2 || Rx6 == Rx3 || Rx6 == Rx4 || Rx6 == Rx5) {
			randomvoid();
			Rx6 = Rx;
		}
		// Bombs go on lanes Rx5 and Rx6 at Yeight, and a second bomb goes on Rx6 at Yone.
		if (count == 500 || count == 1000 || count == 800) {
			Instantiate (bomb, new Vector3 (Rx5, Yeight, 1), transform.rotation);
			Instantiate (bomb, new Vector3 (Rx6, Yeight, 1), transform.rotation);
			Instantiate (bomb, new Vector3 (Rx6, Yone, 1), transform.rotation);
		}
		// Warnings stand for one second before the matching boxes appear.
		yield return new WaitForSeconds(1f);
		if (count != 500 && count != 900) {
			Instantiate (box, new Vector3 (Rx1, Yeight, 1), transform.rotation);
		}
		if (count == 500) {
			Instantiate(box, new Vector3(Xone,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yeight,1), transform.rotation);
		}
		if (count == 900) {
			Instantiate(box, new Vector3(Xone,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yeight,1), transform.rotation);
			count = 0;
		}
		// Count 8 wraps to 0 before the increment, so the next run sees 1 and ordinary runs cycle
		// through 1 to 8.
		if (count == 8) {
			count = 0;
		}
		count = count + 1;
		Invoke ("row1void", 0);
	}
	void row1void() {
		// A run that started before the 60-second mark still finishes; after that, no new run is
		// scheduled.
		if (Time.timeSinceLevelLoad < 60f) {
			StartCoroutine("row1", 5f);
		}
	}
	
	void randomvoid() {
		// This draws 1 to 8, since the maximum is excluded, and the checks below map it to its lane.
		Rx = Random.Range(1,9);
		// Every lane value is above 8, so after one mapping none of the later checks can match
		// again.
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
