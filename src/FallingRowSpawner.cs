/*
 * Runs a nine-pass cycle of warned drops on an eight-column grid. Most passes warn and drop one
 * box in a random column. Passes with count 5 and 9 drop a six-box wall that leaves two adjacent
 * columns open, and passes 1 and 5 also drop two bombs. Each pass of row1 warns, waits one second,
 * drops boxes, and then lets row1void start the next pass half a second later. Rx1 carries the
 * single box column from the warning step to the box step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections;
using System.Collections.Generic;

public class FallingRowSpawner : MonoBehaviour {

	public GameObject warning;
	public GameObject box;
	public GameObject bomb;
	private float Rx;
	private float Rx1;
	private float Rx2;
	private float Rx3;
	private float Rx4;
	private int Ry;
	private bool start;

	/// <summary>
	/// Counts 0 on the first pass, then 1 to 9; the pass at 9 resets it to 0 before the increment,
	/// so the cycle repeats from 1.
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

		// This wall covers columns 1 to 4, 7 and 8, leaving X 203 and 218 open; the wall at count
		// 9 leaves X 158 and 173 open.
		if(count == 5){
			Instantiate (warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xtwo, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xthree, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);
		}



		if(count == 9){
			Instantiate (warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);

			Instantiate (warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xfive, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xsix, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate (warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);

		}


		// Only ordinary passes pick a new Rx1, so on passes 5 and 9 it keeps the column from the
		// previous pass.
		if(count != 5 && count != 9){

			randomvoid ();
			Rx1 = Rx;

			Instantiate (warning, new Vector3 (Rx1, Ywarning, 1), transform.rotation);




		}

		randomvoid ();
		Rx2 = Rx;

		// Rx2 and Rx3 are the bomb columns, kept apart from each other and from Rx1.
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
		//____________________________________________________________________
		if(count == 5 || count == 1){
			// Bombs fall together with the warnings, a second before the boxes, on count 1 and
			// again on count 5 alongside the first wall.
			Instantiate (bomb, new Vector3 (Rx2, Yeight, 1), transform.rotation);
			Instantiate (bomb, new Vector3 (Rx3, Yeight, 1), transform.rotation);
		}
		//____________________________________________________________________





		yield return new WaitForSeconds (1f);
		//_________________________________________
		if(count == 5){
			Instantiate (box, new Vector3 (Xone, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xtwo, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xthree, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xfour, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xseven, Yeight, 1), transform.rotation);
			Instantiate (box, new Vector3 (Xeight, Yeight, 1), transform.rotation);


		}



		if(count == 9){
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
		else if(count != 5){

			Instantiate (box, new Vector3 (Rx1, Yeight, 1), transform.rotation);


		}
		//_________________________________________




		count++;
		// The next pass begins half a second after this one ends, so each pass after the opening
		// delay takes about 1.5 seconds.
		Invoke ("row1void", .5f);
	}

	void  row1void (){

		StartCoroutine ("row1", 5f);
	}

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
