/*
 * Plays a fixed, scripted sequence of falling-box patterns on an 8-column grid. Start loads the
 * prefabs and launches row1. After a one-off 7-second lead-in, each pass of row1 places warning
 * markers for the current step, waits one second, then places boxes under those markers. Each pass
 * ends by scheduling row1void half a second later, and row1void restarts row1, so a pass begins
 * about every 1.5 seconds for as long as the object lives. The shared count field picks which
 * pattern a pass draws, and most passes draw nothing.
 */
using UnityEngine;
using System.Collections;

public class FixedRowSpawnerOne : MonoBehaviour 
{
	public GameObject warning;
	public GameObject box;
	public GameObject bomb;

	/// <summary>
	/// Kept across restarts of row1, so the 7-second lead-in runs only on the first pass and later
	/// passes go straight to the pattern checks.
	/// </summary>
	bool start = false;
	/// <summary>
	/// Pass counter, raised once per pass after both the warning and the box phase, so both phases
	/// of one pass read the same value.
	/// </summary>
	int count = 0;

	/// <summary>
	/// Column X positions, 15 units apart from 143 to 248. Warnings pair these with Ywarning so
	/// each marker sits in line with its column.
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

	/// <summary>
	/// Row Y positions, also 15 apart (243 to 348). Boxes are placed at z 2 and warnings at z 1.
	/// </summary>
	float Yone = 243;
	float Ytwo = 258;
	float Ythree = 273;
	float Yfour = 288;
	float Yfive = 303;
	float Ysix = 318;
	float Yseven = 333;
	float Yeight = 348;

	int offset = 12;

	/// <summary>
	/// Replaces any prefabs assigned in the Inspector with assets loaded from a Resources folder.
	/// Resources.Load returns null when nothing exists at the path.
	/// </summary>
	void Start () 
	{
		box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		// Started by name so that row1void can start it again with the same string.
		StartCoroutine ("row1", 7f);
	}

	/// <summary>
	/// Timing: the pass with count 0 starts about 7s in, and each later pass starts about 1.5s
	/// after the one before. So count 3 warns near 11.5s with boxes near 12.5s, count 8 warns near
	/// 19s and count 9 near 20.5s.
	/// </summary>
	IEnumerator row1(float someParameter)
	{
		if (!start) 
		{
			start = true;
			yield return new WaitForSeconds (7);
		}

		if (count == 8) 
		{
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
		}

		if (count == 9) 
		{
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
		}

		if (count == 3) 
		{
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
		}

		if (count == 1000) 
		{
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
		}

		// Gives one second between a warning and its boxes. For counts 3, 8 and 9, the checks
		// below drop boxes only in the columns warned above.
		yield return new WaitForSeconds (1);

		if (count == 9) 
		{
			Instantiate(box, new Vector3(Xtwo,Yeight,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yseven,2), transform.rotation);
		}

		if (count == 8) 
		{
			Instantiate(box, new Vector3(Xone,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Yseven,2), transform.rotation);
		}

		if (count == 3) 
		{
			Instantiate(box, new Vector3(Xseven,Yfive,2), transform.rotation);

			Instantiate(box, new Vector3(Xsix,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yseven,2), transform.rotation);

			Instantiate(box, new Vector3(Xtwo,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yseven,2), transform.rotation);

			Instantiate(box, new Vector3(Xone,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Yseven,2), transform.rotation);
		}

		// Must stay after the box phase. If it moved before the one-second wait, the box checks
		// would read the next step's value.
		count++;

		// Invoke finds the method by its name string, so renaming row1void stops the loop with no
		// compile error. This 0.5s plus the 1s wait above set the 1.5s pass period.
		Invoke ("row1void", 0.5f);
	}

	/// <summary>
	/// Starts row1 again as a new coroutine. Because start is already true, this pass skips the
	/// lead-in.
	/// </summary>
	void row1void()
	{
		StartCoroutine ("row1", 0f);
	}
}
