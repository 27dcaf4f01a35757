/*
 * Builds a growing staircase of boxes from the left edge of an eight-column row, one row per pass.
 * Start loads the prefabs and starts row1. After a one-time seven-second wait, each pass of row1
 * places warning markers, pauses 0.3 seconds and places boxes in the same columns. It then uses
 * Invoke to call row1void half a second later, which starts row1 again, and the count field
 * decides which columns each pass fills.
 */
using UnityEngine;
using System.Collections;

public class StairRowSpawner : MonoBehaviour {
	public GameObject warning; 
	public GameObject box;
	private bool start = false;
	/// <summary>
	/// Pass number. It only grows, and from 10 upward no branch in row1 matches, so those passes
	/// spawn nothing but keep rescheduling.
	/// </summary>
	private int count = 0;
	private float Xone   = 143f;
	private float Xtwo   = 158f;
	private float Xthree = 173f;
	private float Xfour  = 188f;
	private float Xfive  = 203f;
	private float Xsix   = 218f;
	private float Xseven = 233f;
	private float Xeight = 248f;
	private float Ywarning = 193;
	/// <summary>
	/// Box heights rise by 15 per step from Yone; only the staircase at count 9 uses heights above
	/// Yone.
	/// </summary>
	private float Yone   = 243f;
	private float Ytwo   = 258f;
	private float Ythree = 273f;
	private float Yfour  = 288f;
	private float Yfive  = 303f;
	private float Ysix   = 318f;
	private float Yseven = 333f;
	private float Yeight = 348f;
	// Use this for initialization
	void Start () {
		// Loading from Resources overwrites any prefab assigned to these public fields in the
		// Inspector.
		box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		StartCoroutine ("row1",7f);
	}	
	
	IEnumerator row1 (float someParameter)
	{
		if(start==false){
			start=true;
			yield return new WaitForSeconds(7f);	
		}
		if(count == 9){
			Instantiate(warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xtwo, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xthree, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xfour, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xfive, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xsix, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xseven, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3 (Xeight, Ywarning, 1), transform.rotation);
		}

		// Column one is filled on every pass up to 8, and each further column joins at a higher
		// count and drops out at 8. Traced: count 3 fills columns one to four, count 5 still fills
		// one to five because column six starts at 6, count 7 fills one to seven, and count 8
		// fills only column one.
		if(count <= 8){
			Instantiate(warning, new Vector3 (Xone, Ywarning, 1), transform.rotation);
		}
		if(count >= 1 && count < 8){
			Instantiate(warning, new Vector3 (Xtwo, Ywarning, 1), transform.rotation);
		}
		if(count >= 2 && count < 8){
			Instantiate(warning, new Vector3 (Xthree, Ywarning, 1), transform.rotation);
		}
		if(count >= 3 && count < 8){
			Instantiate(warning, new Vector3 (Xfour, Ywarning, 2), transform.rotation);
		}
		if(count >= 4 && count < 8){
			Instantiate(warning, new Vector3 (Xfive, Ywarning, 2), transform.rotation);
		}
		if(count >= 6 && count < 8){
			Instantiate(warning, new Vector3 (Xsix, Ywarning, 2), transform.rotation);
		}
		if(count == 7){
			Instantiate(warning, new Vector3 (Xseven, Ywarning, 2), transform.rotation);
		}
		yield return new WaitForSeconds(0.3f);	

		// These box conditions mirror the warning conditions above, so change both together or a
		// box appears without its warning, or a warning without its box.
		if(count <= 8){
			Instantiate(box, new Vector3 (Xone, Yone, 2), transform.rotation);
		}
		if(count >= 1 && count < 8){
			Instantiate(box, new Vector3 (Xtwo, Yone, 2), transform.rotation);
		}
		if(count >= 2 && count < 8){
			Instantiate(box, new Vector3 (Xthree, Yone, 2), transform.rotation);
		}
		if(count >= 3 && count < 8){
			Instantiate(box, new Vector3 (Xfour, Yone, 2), transform.rotation);
		}
		if(count >= 4 && count < 8){
			Instantiate(box, new Vector3 (Xfive, Yone, 2), transform.rotation);
		}
		if(count >= 6 && count < 8){
			Instantiate(box, new Vector3 (Xsix, Yone, 2), transform.rotation);
		}
		if(count == 7){
			Instantiate(box, new Vector3 (Xseven, Yone, 2), transform.rotation);
		}

		// At count 9 a full diagonal is placed 1050 above the normal heights, with column eight at
		// 243 + 1050 = 1293 and column one at 348 + 1050 = 1398; each column sits 15 higher than
		// the one to its right.
		int hight = 1050;
		if(count == 9){
			Instantiate(box, new Vector3 (Xeight, Yone + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xseven, Ytwo  + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xsix, Ythree  + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xfive, Yfour  + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xfour, Yfive  + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xthree, Ysix + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xtwo, Yseven + hight, 2), transform.rotation);
			Instantiate(box, new Vector3 (Xone, Yeight + hight, 2), transform.rotation);
		}
		count += 1;
		// The half-second delay plus the 0.3-second wait gives about 0.8 seconds between rows. The
		// call is made by name, so renaming row1void breaks the loop silently.
		Invoke("row1void",0.5f);
	}

	void row1void(){
		// The argument is not read, and start is already true here, so the new coroutine begins
		// its row without the initial wait.
		StartCoroutine ("row1",0f);
	}
}
