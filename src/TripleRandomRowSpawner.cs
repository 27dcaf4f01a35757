/*
 * Drops boxes into three distinct random columns of an eight-column row on a repeating timer.
 * Start loads the prefabs and starts the row1 coroutine. Each pass of row1 draws columns through
 * randomvoid, places warning markers there, waits one second and places boxes at the same x
 * positions. It then schedules row1void by name one second later to start row1 again, so after a
 * one-time seven-second delay a row follows about every two seconds.
 */
using UnityEngine;
using System.Collections;

public class TripleRandomRowSpawner : MonoBehaviour {
	public GameObject warning; 
	public GameObject box;
	public GameObject bomb;
	/// <summary>
	/// Scratch output of randomvoid; each call overwrites it, so callers copy it out right away.
	/// </summary>
	private float Rx;
	/// <summary>
	/// Columns picked for the current pass. Rx1 to Rx3 carry the box columns across the one-second
	/// wait, and Rx5 and Rx6 are extra columns drawn to avoid them.
	/// </summary>
	private float Rx1;
	private float Rx2;
	private float Rx3;
	private float Rx4;
	private float Rx5;
	private float Rx6;
	private float Rx7;
	private float Rx8;
	private int Ry;
	public int BoxNumber = 1;
	/// <summary>
	/// Set on the first pass of row1 so that only this pass waits seven seconds.
	/// </summary>
	private bool start = false;
	/// <summary>
	/// Pass counter, 0 on the first pass and then cycling from 1 to 8.
	/// </summary>
	private int count = 0;
	/// <summary>
	/// Eight column x positions spaced 15 apart, from 143 to 248; randomvoid maps draws of 1 to 8
	/// onto them.
	/// </summary>
	private float Xone   = 143f;
	private float Xtwo   = 158f;
	private float Xthree = 173f;
	private float Xfour  = 188f;
	private float Xfive  = 203f;
	private float Xsix   = 218f;
	private float Xseven = 233f;
	private float Xeight = 248f;
	private float Ywarning = 193;
	private float Yone   = 243f;
	private float Ytwo   = 258f;
	private float Ythree = 273f;
	private float Yfour  = 288f;
	private float Yfive  = 303f;
	private float Ysix   = 218f;
	private float Yseven = 333f;
	private float Yeight = 248f;
	private int offset = 12;
	// Use this for initialization
	void Start () {
		// Loading from Resources overwrites any prefab assigned to these public fields in the
		// Inspector.
		box = (GameObject)Resources.Load("prefab/Box5", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		// The 7f argument arrives in row1 as someParameter, which row1 never reads; the first
		// delay comes from the start flag.
		StartCoroutine ("row1",7f);
	}

	IEnumerator row1 (float someParameter)
	{
		if(start==false){
			start=true;
			yield return new WaitForSeconds(7f);	
		}
		if(count == 500){
			Instantiate(warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xtwo, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xthree, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);
		}

		if(count == 900){
			Instantiate(warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xfive, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xsix, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);
		}

		if(count != 500 && count != 900){
			randomvoid();
			Rx1 = Rx;
			Instantiate(warning, new Vector3 (Rx1, Ywarning, 1), transform.rotation);
			randomvoid();
			Rx2 = Rx;
			// Redraws until the second column differs from the first; each try repeats with a
			// chance of 1 in 8.
			while(Rx2 == Rx1){
				randomvoid();
				Rx2 = Rx;
			}
			Instantiate(warning, new Vector3 (Rx2, Ywarning, 1), transform.rotation);

			randomvoid();
			Rx3 = Rx;
			// The third pick rejects both earlier columns, so all three boxes land in different
			// columns; each try succeeds with a chance of 6 in 8.
			while(Rx3 == Rx1 || Rx3 == Rx2){
				randomvoid();
				Rx3 = Rx;
			}
			Instantiate(warning, new Vector3 (Rx3, Ywarning, 1), transform.rotation);
		}

		randomvoid();
		Rx5 = Rx;
		// Rx4 is never assigned in this class and stays 0, which matches no column. Rx5 therefore
		// avoids the three box columns, leaving five choices, and Rx6 also avoids Rx5, leaving
		// four.
		while(Rx5 == Rx1 || (Rx5 == Rx2 || (Rx5 == Rx3 || Rx5 == Rx4))){
			randomvoid();
			Rx5 = Rx;
		}
		randomvoid();
		Rx6 = Rx;
		while(Rx6 == Rx1 || (Rx6 == Rx2 || (Rx6 == Rx3 || (Rx6 == Rx4 || Rx6 == Rx5)))){
			randomvoid();
			Rx6 = Rx;
		}
		if(count == 500 || count == 1000 || count == 800){
			Instantiate(bomb, new Vector3 (Rx5, Yeight, 1), transform.rotation);
			Instantiate(bomb, new Vector3(Rx6, Yeight, 1), transform.rotation);
			Instantiate(bomb, new Vector3(Rx6, Yone, 1), transform.rotation);
		}
		// Gap between each warning and its boxes; the chosen columns stay in fields until the
		// coroutine resumes here.
		yield return new WaitForSeconds(1f);
		if(count != 500 && count != 900){
			Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
		}

		if(count == 500){
			Instantiate(box, new Vector3(Xone, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xthree, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xseven, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xeight, Yeight, 1), transform.rotation);
		}

		if(count == 900){
			Instantiate(box, new Vector3(Xone, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xfive, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xseven, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xeight, Yeight, 1), transform.rotation);
			count = 0;
		}

		// Clearing at 8 and then adding 1 makes the next pass see 1, which keeps the counter from
		// 1 to 8 after the first pass.
		if(count == 8){
			count = 0;
		}
		count += 1;
		// The restart is looked up by method name, so renaming row1void or row1 stops the loop
		// with no compile error.
		Invoke("row1void",1f);
	}

	void row1void(){
		StartCoroutine ("row1",5f);
	}

	void randomvoid(){
		// The int overload of Random.Range excludes its maximum, so this draws 1 to 8, stored as a
		// float; for example 5 becomes 203 below.
		Rx = Random.Range (1,9);
		// These checks run in turn on the same Rx. This works only because every column x is above
		// 8, so a value that is already mapped matches no later check.
		if(Rx == 1)
		Rx = Xone;
		if(Rx == 2)
		Rx = Xtwo;
		if(Rx == 3)
		Rx = Xthree;
		if(Rx == 4)
		Rx = Xfour;
		if(Rx == 5)
		Rx = Xfive;
		if(Rx == 6)
		Rx = Xsix;
		if(Rx == 7)
		Rx = Xseven;
		if(Rx == 8)
		Rx = Xeight;
	}
}
