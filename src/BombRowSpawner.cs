/*
 * Drops rows of boxes, each preceded by warning markers, on an eight-column grid in a repeating
 * timed cycle, and adds a bomb on some passes. Start loads the prefabs and launches row1. Each
 * pass of row1 picks distinct random columns through randomvoid, places warnings, waits one
 * second, places boxes, and then schedules row1void, which starts row1 again. The fields Rx1 to
 * Rx4 carry the chosen columns from the warning step to the box step. The count field decides
 * which passes drop a bomb.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections;
using System.Collections.Generic;

public class BombRowSpawner : MonoBehaviour {

	public GameObject warning;
	public GameObject box;
	public GameObject bomb;
	private float Rx;
	private float Rx1;
	private float Rx2;
	private float Rx3;
	private float Rx4;
	private float Rx5;

	private float Rx6;
	private float Rx7;
	private float Rx8;
	private int Ry;
	/// <summary>
	/// Set on the first pass so the seven-second opening delay happens once per component, not on
	/// every restart of row1.
	/// </summary>
	private bool start;

	/// <summary>
	/// Pass counter, incremented at the end of each pass and reset to 0 on the pass where it reads
	/// 5, so after the first pass it runs 1, 2, 3, 4, 5, 1, and so on.
	/// </summary>
	private int count;

	public int BoxNumber = 1;

	private float Xone = 143;
	private float Xtwo = 158;
	private float Xthree = 173;
	private float Xfour = 188;
	private float Xfive = 203;
	private float Xsix = 218;
	private float Xseven = 233;
	private float Xeight = 248;
	//______________________
	private float Ywarning = 193;
	private float Yone = 243;
	private float Ytwo = 258;
	private float Ythree = 273;
	private float Yfour = 288;
	private float Yfive = 303;
	private float Ysix = 218;
	private float Yseven = 333;
	private float Yeight = 248;
	//________________________
	private int offset = 12;

	// Use this for initialization
	void  Start (){

		box = (GameObject)Resources.Load ("prefab/Box3", typeof(GameObject));
		warning = (GameObject)Resources.Load ("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load ("prefab/Bomb", typeof(GameObject));


		StartCoroutine ("row1", 7f);

	}

	IEnumerator row1 (float someParameter) {

		if(start != true){

			start = true;

			yield return new WaitForSeconds (7);
		}

		if(count == 500){
			Instantiate (warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xtwo, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xthree, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);
		}



		if(count == 900){
			Instantiate (warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);

			Instantiate (warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xfive, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xsix, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);

		}


		if(count != 500 && count != 900){
			
			// Rx1 is a box column and gets its warning now; Rx4 is only a first draw that the loop
			// below rerolls until it is distinct.
			randomvoid ();
			Rx1 = Rx;

			Instantiate (warning, new Vector3 (Rx1, Ywarning, 1), transform.rotation);

			randomvoid ();
			Rx4 = Rx;


		}

		randomvoid ();
		Rx2 = Rx;

		// No loop excludes more than three of the eight columns, so each draw succeeds with at
		// least a five-in-eight chance.
		while(Rx2 == Rx1){

			randomvoid ();
			Rx2 = Rx;

		}


		randomvoid ();
		Rx3 = Rx;

		while(Rx3 == Rx1 || Rx3 == Rx2){

			randomvoid ();
			Rx3 = Rx;


		}

		// Rerolls Rx4 until it differs from Rx1, Rx2 and Rx3, then warns its column.
		while(Rx4 == Rx1 || Rx4 == Rx2 || Rx4 == Rx3){

			randomvoid ();
			Rx4 = Rx;


		}

		Instantiate (warning, new Vector3 (Rx4, Ywarning, 1), transform.rotation);
		//____________________________________________________________________
		if(count == 5 || count == 1){
			// The bomb uses Rx2, which the loops keep apart from the box columns Rx1 and Rx4, and
			// it spawns a second before the boxes. Counts per pass are 0, 1 (bomb), 2, 3, 4, 5
			// (bomb, reset), 1 (bomb), and so on, so after the first bomb they come in
			// back-to-back pairs every five passes.
			Instantiate (bomb, new Vector3 (Rx2, Yeight, 1), transform.rotation);
		}
		if(count == 5){
			count = 0;
		}
		//____________________________________________________________________





		yield return new WaitForSeconds (1f);
		//_________________________________________
		if(count == 500){
			Instantiate (box, new Vector3 (Xone, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xtwo, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xthree, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xfour, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xseven, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xeight, Yeight, 1), transform.rotation);


		}



		if(count == 900){
			Instantiate (box, new Vector3 (Xone, Yeight, 1), transform.rotation);

			Instantiate (box, new Vector3 (Xfour, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xfive, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xsix, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xseven, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xeight, Yeight, 1), transform.rotation);
			//____________________________________________________________________
			count = 0;
			//____________________________________________________________________

		}


		if(count != 500 && count != 900){

			Instantiate (box, new Vector3 (Rx1, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Rx4, Yeight, 1), transform.rotation);


		}
		//_________________________________________




		count++;
		// The next pass starts half a second after this one ends, so each pass after the opening
		// delay takes about 1.5 seconds.
		Invoke ("row1void", .5f);
	}

	void  row1void (){

		StartCoroutine ("row1", 5f);
	}

	/// <summary>
	/// Sets Rx to the X position of a uniformly chosen column. The integer overload of Random.Range
	/// excludes its upper bound, so the roll is 1 to 8; a roll of 3 becomes Xthree, 173. Later
	/// checks cannot match again after the mapping, because every column position is far above 8.
	/// </summary>
	void randomvoid (){

		Rx = UnityEngine.Random.Range (1, 9);

		if(Rx == 1){
			Rx = Xone;
		}
		if(Rx == 2){
			Rx = Xtwo;
		}
		if(Rx == 3){
			Rx = Xthree;
		}
		if(Rx == 4){
			Rx = Xfour;
		}
		if(Rx == 5){
			Rx = Xfive;
		}
		if(Rx == 6){
			Rx = Xsix;
		}
		if(Rx == 7){
			Rx = Xseven;
		}
		if(Rx == 8){
			Rx = Xeight;
		}




	}

}
