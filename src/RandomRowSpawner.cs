/*
 * Places one Box2 box in a random column on each pass. After waiting 7 seconds once, row1 has
 * randomvoid pick an X, shows a warning there, and after one second places the box at row Yone. It
 * then schedules row1void, which begins the next pass about 5 seconds later. That gives a period
 * of about 6 seconds.
 */
using UnityEngine;
using System.Collections;

public class RandomRowSpawner : MonoBehaviour 
{
	public GameObject warning;
	public GameObject box;
	public GameObject bomb;

	float Rx;
	int Ry;

	bool start = false;
	int count = 0;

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

	void Start () 
	{
		box = (GameObject)Resources.Load("prefab/Box2", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		StartCoroutine ("row1", 7f);
	}

	IEnumerator row1(float someParameter)
	{
		if (!start) 
		{
			start = true;
			// Runs only while start is false, so only the first pass waits here.
			yield return new WaitForSeconds (7);
		}


		randomvoid ();
		Instantiate(warning, new Vector3(Rx,Ywarning,1), transform.rotation);


		yield return new WaitForSeconds (1);

		Instantiate(box, new Vector3(Rx,Yone,1), transform.rotation);

		count++;

		Invoke ("row1void", 5);
	}

	void row1void()
	{
		StartCoroutine ("row1", 5f);
	}

	void randomvoid ()
	{
		// Random.Range(1, 9) on ints yields 1 to 8, and the ifs replace that index with its column
		// X. For example, a roll of 3 gives 173, which no later test can match.
		Rx = Random.Range (1, 9);
		if (Rx == 1) {Rx = Xone;}
		if (Rx == 2) {Rx = Xtwo;}
		if (Rx == 3) {Rx = Xthree;}
		if (Rx == 4) {Rx = Xfour;}
		if (Rx == 5) {Rx = Xfive;}
		if (Rx == 6) {Rx = Xsix;}
		if (Rx == 7) {Rx = Xseven;}
		if (Rx == 8) {Rx = Xeight;}
	}
}
