/*
 * Runs a warning-then-box spawn cycle. After a 12-second first delay, each row1 pass spawns
 * warnings at y 193, waits one second, spawns boxes, increments count, and schedules row1void 0.5
 * seconds later to begin the next pass, so passes come every 1.5 seconds. Only counts 0, 3, 6, 9,
 * 12, 15, 18, 21 and 23 have patterns, so objects appear every third pass. From count 24 on,
 * passes keep running without spawning.
 */
using UnityEngine;
using System.Collections;

public class WarningRowSpawnerV2 : MonoBehaviour
{


	/// <summary>
	/// Start replaces any Inspector value here and in the next two fields with the prefab loaded
	/// from Resources.
	/// </summary>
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
	/// <summary>
	/// Pass index; only multiples of 3 up to 21, plus 23, select a pattern.
	/// </summary>
	int count;
	public int BoxNumber=1;
	/// <summary>
	/// Column x positions, 15 apart from 143 to 248.
	/// </summary>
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
	/// <summary>
	/// Ysix is 30 less than Yeight, so boxes at both heights in one column sit 30 units apart.
	/// </summary>
	float Ysix = 218;
	float Yseven = 333;
	float Yeight = 248;

	int offset = 7;
	// Use this for initialization
	void Start ()
	{
		box = (GameObject)Resources.Load ("prefab/Box4", typeof(GameObject));
		warning = (GameObject)Resources.Load ("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load ("prefab/Bomb", typeof(GameObject));
			// row1 and row1void are found by name, and the 7.0f argument is never read.
			StartCoroutine ("row1", 7.0f);



	}

	/// <summary>
	/// Each pattern appears twice: once as warnings and once as boxes in matching columns, plus
	/// extra boxes at other heights with no warning of their own. Counts 0, 6, 12 and 18 fill Xone
	/// to Xsix and add a box at (Xone, Ysix). Counts 3, 9, 15 and 21 fill Xthree to Xeight and add
	/// one at (Xeight, Ysix).
	/// </summary>
	IEnumerator row1(float someParameter)
	{
		// Only the first pass waits 12 seconds.
		if (start == false) {		
			start = true;
			yield return new WaitForSeconds(12.0f);
		}

		// Each condition pairs counts 12 apart, so the left and right rows alternate twice over
		// before count 23.
		if (count == 0 || count == 12) {	
			Instantiate (warning,
				new Vector3 (Xone, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xtwo, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xthree, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfour, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfive, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xsix, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 3 || count == 15) {	
			Instantiate (warning,
				new Vector3 (Xthree, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfour, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfive, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xsix, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xseven, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xeight, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 6 || count == 18) {	
			Instantiate (warning,
				new Vector3 (Xone, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xtwo, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xthree, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfour, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfive, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xsix, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 9 || count == 21) {	
			Instantiate (warning,
				new Vector3 (Xthree, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfour, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xfive, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xsix, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xseven, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				new Vector3 (Xeight, Ywarning, 1.0f), transform.rotation);
		}
		// Count 23 warns at only two columns, Xtwo and Xseven, though four boxes follow in each.
		if (count == 23) {	
			Instantiate (warning,
						new Vector3 (Xtwo, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
						new Vector3 (Xseven, Ywarning, 1.0f), transform.rotation);
		
		}
	

		// Changing a pattern means changing both blocks for the same count.
		yield return new WaitForSeconds(1.0f);
		if (count == 0 || count == 12) {	
			Instantiate (box,				
				new Vector3 (Xone, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xone, Ysix, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xtwo, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xthree, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfour, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfive, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xsix, Yeight, 1.0f), transform.rotation);
		}
		if (count == 3 || count == 15) {	
			Instantiate (box,				
				new Vector3 (Xthree, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfour, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfive, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xsix, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xseven, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xeight, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xeight, Ysix, 1.0f), transform.rotation);
		}
		if (count == 6 || count == 18) {	
			Instantiate (box,				
				new Vector3 (Xone, Ysix, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xone, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xtwo, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xthree, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfour, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfive, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xsix, Yeight, 1.0f), transform.rotation);
		}
		if (count == 9 || count == 21) {	
			Instantiate (box,				
				new Vector3 (Xthree, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfour, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xfive, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xsix, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xseven, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xeight, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xeight, Ysix, 1.0f), transform.rotation);
		}
		// Final pattern: Xtwo gets boxes at 288, 303, 218 and 248, and Xseven at 248, 218, 333 and
		// 303.
		if (count == 23) {	
			Instantiate (box,				
				new Vector3 (Xtwo, Yfour, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xtwo, Yfive, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xtwo, Ysix, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xtwo, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xseven, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xseven, Ysix, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xseven, Yseven, 1.0f), transform.rotation);
			Instantiate (box,
				new Vector3 (Xseven, Yfive, 1.0f), transform.rotation);

		}
		// Once count passes 23, no block matches, so passes spawn nothing but keep the 1.5-second
		// loop going.
		count = count + 1;
		// Half-second gap before the next pass, after the one-second wait inside row1.
		Invoke ("row1void", 0.5f);
	}
	void row1void()
	{

		StartCoroutine("row1", 5.0f);
	}

	/// <summary>
	/// Maps a draw of 1 to 8 to a column x in Rx; the sequential tests cannot match again because
	/// every column value is at least 143.
	/// </summary>
	void randomvoid()
	{
		Rx = Random.Range(1, 9);
		if (Rx == 1) {
			Rx = Xone; 
		}
		if (Rx == 2) {
			Rx = Xtwo; 
		}
		if (Rx == 3) {
			Rx = Xthree; 
		}
		if (Rx == 4) {
			Rx = Xfour; 
		}
		if (Rx == 5) {
			Rx = Xfive;
		}
		if (Rx == 6) {
			Rx = Xsix; 
		}
		if (Rx == 7) {
			Rx = Xseven; 
		}
		if (Rx == 8) {
			Rx = Xeight; 
		}
	}


}
