/*
 * Repeatedly warns and then drops boxes in the fixed columns five and one, adding column two once
 * the level has run more than 15 seconds. After a one-time seven-second delay, each pass of row1
 * places warnings, waits two seconds, places boxes, and then schedules row1void, which restarts
 * row1 one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

public class SimpleRowSpawner : MonoBehaviour {

	public GameObject warning;
	public GameObject box;
	private bool start;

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

	// Use this for initialization
	void  Start (){

		box = (GameObject)Resources.Load ("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load ("prefab/Warning", typeof(GameObject));


		StartCoroutine ("row1", 7f);

	}

	IEnumerator row1 (float someParameter) {

		if(start != true){
			
			start = true;

			yield return new WaitForSeconds (7);
		}

		Instantiate (warning, new Vector3 (Xfive, Ywarning, 1), transform.rotation);
		Instantiate (warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
		// Read once, before the wait, so the boxes match the warnings even if the 15-second mark
		// passes during the wait.
		bool secondColumn = Time.timeSinceLevelLoad > 15;
		if(secondColumn){
			Instantiate (warning, new Vector3 (Xtwo, Ywarning, 1), transform.rotation);
		}
		yield return new WaitForSeconds (2f);
		// Boxes spawn at z 2 on the Yone row, 243, which is 50 units higher on y than the warning
		// row at 193.
		Instantiate (box, new Vector3 (Xfive, Yone, 2), transform.rotation);
		Instantiate (box, new Vector3 (Xone, Yone, 2), transform.rotation);
		if(secondColumn){
			Instantiate (box, new Vector3 (Xtwo, Yone, 2), transform.rotation);
		}
		Invoke ("row1void", 1f);
	}

	void  row1void (){

		StartCoroutine ("row1", 4f);
	}


}
