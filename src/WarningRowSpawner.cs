/*
 * Runs a timed spawn sequence. After a 12-second delay, each cycle places six warning prefabs in a
 * row at y 193, waits one second, then places six box prefabs at the same x positions at y 248.
 * The coroutine row1 and the method row1void call each other in turn. Invoke schedules row1void
 * two seconds after each row1 pass ends, so a new cycle starts every three seconds. The field
 * count picks which columns get objects and rises by one per cycle. Only values 0 to 7 have a
 * pattern, so later cycles keep running but spawn nothing.
 */
using UnityEngine;
using System.Collections;

public class WarningRowSpawner : MonoBehaviour
{


	/// <summary>
	/// Start overwrites this and the next two prefab fields with assets loaded from Resources, so a
	/// value assigned in the Inspector has no effect once the object starts.
	/// </summary>
	public GameObject warning;
	public GameObject box;
	public GameObject bomb;
	/// <summary>
	/// Holds the x coordinate chosen by randomvoid, after briefly holding the raw column number 1
	/// to 8 drawn there.
	/// </summary>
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
	/// <summary>
	/// False until the first row1 pass, which sets it and waits 12 seconds; later passes skip that
	/// wait.
	/// </summary>
	bool start;
	/// <summary>
	/// Cycle index, raised at the end of each row1 pass; spawn patterns exist only for 0 to 7.
	/// </summary>
	int count;
	public int BoxNumber=1;
	/// <summary>
	/// Column x positions, 15 units apart from 143 to 248; every spawn uses one of these, sometimes
	/// shifted by offset.
	/// </summary>
	float Xone = 143;
	float Xtwo = 158;
	float Xthree = 173;
	float Xfour = 188;
	float Xfive = 203;
	float Xsix = 218;
	float Xseven = 233;
	float Xeight = 248;
	/// <summary>
	/// Height of the warning row; boxes use Yeight, 55 units more.
	/// </summary>
	float Ywarning = 193;
	float Yone = 243;
	float Ytwo = 258;
	float Ythree = 273;
	float Yfour = 288;
	float Yfive = 303;
	float Ysix = 218;
	float Yseven = 333;
	float Yeight = 248;

	/// <summary>
	/// Added to every spawn x on even counts, moving that cycle's pattern 7 units toward higher x
	/// off the column grid, e.g. Xone+offset = 150 on count 0.
	/// </summary>
	int offset = 7;
	// Use this for initialization
	void Start ()
	{
		// If a path finds no asset, Load returns null and the later Instantiate calls fail.
		box = (GameObject)Resources.Load ("prefab/Box4", typeof(GameObject));
		warning = (GameObject)Resources.Load ("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load ("prefab/Bomb", typeof(GameObject));
			// The string form finds row1 by name, so renaming row1 breaks this call and the one in
			// row1void without a compile error; the 7.0f reaches someParameter, which row1 never
			// reads.
			StartCoroutine ("row1", 7.0f);
	
		
	
	
	}

	/// <summary>
	/// One spawn cycle. For a given count, the warnings and boxes share the same x positions, so
	/// each warning marks where a box appears one second later. Each count omits two adjacent
	/// columns: count 0 skips Xtwo and Xthree, counts 1 and 2 skip Xthree and Xfour, 3 and 4 skip
	/// Xfour and Xfive, 5 and 6 skip Xfive and Xsix, and 7 skips Xsix and Xseven.
	/// </summary>
	IEnumerator row1(float someParameter)
	{
		// The flag is set before the yield, so only the first pass waits 12 seconds and later
		// passes go straight to spawning.
		if (start == false) {		
			start = true;
			yield return new WaitForSeconds(12.0f);
		}

		// Even counts use column plus offset and odd counts use plain columns; count 0 puts its
		// first warning at (150, 193, 1).
		if (count == 0) {	
			Instantiate (warning,
		      	     	    new Vector3 (Xone+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xfour+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
				     new Vector3 (Xfive+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xsix+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight+offset, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 1) {	
			Instantiate (warning,
			             new Vector3 (Xone, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xtwo, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xfive, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xsix, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 2) {	
			Instantiate (warning,
			             new Vector3 (Xone+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xtwo+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xfive+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xsix+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight+offset, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 3) {	
			Instantiate (warning,
			             new Vector3 (Xone, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xtwo, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xthree, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xsix, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 4) {	
			Instantiate (warning,
			             new Vector3 (Xone+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xtwo+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xthree+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xsix+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight+offset, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 5) {	
			Instantiate (warning,
			             new Vector3 (Xone, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xtwo, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xthree, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xfour, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 6) {	
			Instantiate (warning,
			             new Vector3 (Xone+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xtwo+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xthree+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xfour+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xseven+offset, Ywarning, 1.0f), transform.rotation);
			Instantiate (warning,
			             new Vector3 (Xeight+offset, Ywarning, 1.0f), transform.rotation);
		}
		if (count == 7) {	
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
			             new Vector3 (Xeight, Ywarning, 1.0f), transform.rotation);
		}
		

		// This is the gap between warnings and boxes; changing a count's columns means changing
		// both its warning block above and its box block below so they stay aligned.
		yield return new WaitForSeconds(1.0f);


		// Count 0 boxes go at Yeight (248), under the same offset x values as its warnings.
		if (count == 0) {		
			Instantiate (box,				
			             new Vector3 (Xone+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xfour+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xfive+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xsix+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight+offset, Yeight, 1.0f), transform.rotation);
		}
		if (count == 1) {		
			Instantiate (box,				
			             new Vector3 (Xone, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xtwo, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xfive, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xsix, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight, Yeight, 1.0f), transform.rotation);
		}
		if (count == 2) {		
			Instantiate (box,				
			             new Vector3 (Xone+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xtwo+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xfive+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xsix+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight+offset, Yeight, 1.0f), transform.rotation);
		}
		if (count == 3) {		
			Instantiate (box,				
			             new Vector3 (Xone, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xtwo, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xthree, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xsix, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight, Yeight, 1.0f), transform.rotation);
		}
		if (count == 4) {		
			Instantiate (box,				
			             new Vector3 (Xone+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xtwo+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xthree+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xsix+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight+offset, Yeight, 1.0f), transform.rotation);
		}
		if (count == 5) {		
			Instantiate (box,				
			             new Vector3 (Xone, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xtwo, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xthree, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xfour, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight, Yeight, 1.0f), transform.rotation);
		}
		if (count == 6) {		
			Instantiate (box,				
			             new Vector3 (Xone+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xtwo+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xthree+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xfour+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xseven+offset, Yeight, 1.0f), transform.rotation);
			Instantiate (box,
			             new Vector3 (Xeight+offset, Yeight, 1.0f), transform.rotation);
		}
		if (count == 7) {		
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
			             new Vector3 (Xeight, Yeight, 1.0f), transform.rotation);
		}
		// Raised after the boxes so the next pass uses the next pattern; from 8 on no block
		// matches, yet the cycle continues.
		count = count + 1;
		// Schedules the next pass instead of looping inside the coroutine; with the one-second
		// wait this makes a three-second cycle. Invoke also looks up row1void by name.
		Invoke ("row1void", 2.0f);
	}
	/// <summary>
	/// Starts row1 as a fresh coroutine; the 5.0f goes to the unread parameter.
	/// </summary>
	void row1void()
	{
		
		StartCoroutine("row1", 5.0f);
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so the draw is 1 to 8. The tests
	/// run in sequence on the same field, but a replaced value is at least 143, so no later test
	/// can match it again; a draw of 3 becomes 173 and stays.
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
