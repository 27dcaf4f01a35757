/*
 * Drops mirrored pairs of boxes across eight lanes. Each run of the row1 coroutine shows warnings
 * on one lane pair, waits 0.4 seconds, then spawns boxes on that pair. Each run then schedules
 * row1void, which starts the next run, and count carries the position in the pattern from one run
 * to the next.
 */
using UnityEngine;
using System.Collections;

public class PairedRowSpawner : MonoBehaviour {
	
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
		// row1 and row1void are looked up by name string, so renaming either one stops the chain
		// without a compile error.
		StartCoroutine("row1", 7f);
	}
	
	IEnumerator row1(float someParameter) {
		if (start == false) {
			start = true;
			yield return new WaitForSeconds(7);
		}
		// Count 0 uses lanes four and five, 3 uses lanes three and six, 6 uses two and seven, and
		// 9 uses one and eight; counts 12 to 18 then walk back inward, and every other count
		// spawns nothing.
		if (count == 0 || count == 21) {
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
		}
		if (count == 3 || count == 18) {
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
		}
		if (count == 6 || count == 15) {
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
		}
		if (count == 9 || count == 12) {
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight,Ywarning,1), transform.rotation);
		}
		yield return new WaitForSeconds(0.4f);
		if (count == 0 || count == 21) {
			Instantiate(box, new Vector3(Xfour,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yeight,1), transform.rotation);
		}
		if (count == 3 || count == 18) {
			Instantiate(box, new Vector3(Xthree,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Yeight,1), transform.rotation);
		}
		if (count == 6 || count == 15) {
			Instantiate(box, new Vector3(Xtwo,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yeight,1), transform.rotation);
		}
		if (count == 9 || count == 12) {
			Instantiate(box, new Vector3(Xone,Yeight,1), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yeight,1), transform.rotation);
		}
		count = count + 1;
		// After count 9 spawns the outermost pair, a 1.5 second pause comes before the inward
		// sweep begins.
		if (count == 10) {
			yield return new WaitForSeconds(1.5f);
		}
		// Reaching 21 pauses again and wraps to 0, so one cycle is 21 runs and the next cycle
		// opens with the centre pair.
		if (count == 21) {
			yield return new WaitForSeconds(1.5f);
			count = 0;
		}
		// The next run starts 0.3 seconds later, so a run without a pause takes about 0.7 seconds.
		Invoke ("row1void", 0.3f);
	}
	void row1void() {
		StartCoroutine("row1", 5f);
	}
	
	void randomvoid() {
		// The int overload excludes 9 and gives 1 to 8; every lane value is above 8, so once Rx is
		// mapped it matches none of the later checks.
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
