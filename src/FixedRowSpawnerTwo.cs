/*
 * Plays a scripted box pattern sequence on an 8-column grid. It uses the same loop as the first
 * fixed spawner but adds a fourth, full-width pattern. Start loads the prefabs and begins row1,
 * which waits 7 seconds once. Each pass then shows warnings for the current step, waits one
 * second, and drops the matching boxes. It then schedules row1void half a second ahead to run the
 * next pass. The count field, shared by every pass, picks the pattern. Steps 3, 8, 9 and 13 draw
 * something, and all other steps only advance the counter.
 */
using UnityEngine;
using System.Collections;

public class FixedRowSpawnerTwo : MonoBehaviour 
{
	public GameObject warning;
	public GameObject box;
	public GameObject bomb;

	/// <summary>
	/// Stays true after the first pass, so restarted coroutines do not repeat the 7-second wait.
	/// </summary>
	bool start = false;
	/// <summary>
	/// Current step number. It starts at 0, so the first pass after the lead-in is step 0 and draws
	/// nothing.
	/// </summary>
	int count = 0;

	/// <summary>
	/// Eight column X values spaced 15 apart. Step 13 is the only pattern here that uses all eight,
	/// Xeight included.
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
	/// Eight row Y values spaced 15 apart from 243 up to 348. Ywarning (193) lies 50 below the
	/// first row.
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
	/// Loads Box1, Warning and Bomb by path. This overwrites whatever was set in the Inspector
	/// before the first pass.
	/// </summary>
	void Start () 
	{
		box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		// Passing the name lets row1void restart the same routine by string.
		StartCoroutine ("row1", 7f);
	}

	/// <summary>
	/// Timing: step k begins at about 7 + 1.5k seconds. Step 3 is near 11.5s, step 8 near 19s, step
	/// 9 near 20.5s and step 13 near 26.5s, and each step's boxes come one second after its
	/// warnings.
	/// </summary>
	IEnumerator row1(float someParameter)
	{
		if (!start) 
		{
			start = true;
			yield return new WaitForSeconds (7);
		}

		// The count checks are separate ifs rather than else-ifs, but each tests a different
		// value, so at most one pattern runs per phase.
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

		// Warns all eight columns, matching step 13's box pattern below, which fills every column.
		if (count == 13) 
		{
			Instantiate(warning, new Vector3(Xtwo,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xone,Ywarning,1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight,Ywarning,1), transform.rotation);
		}

		// Waiting here splits the pass into a warning phase and a box phase that both read the
		// same count.
		yield return new WaitForSeconds (1);

		// Step 9 drops 13 boxes: a vertical pair in column 2 and blocks in columns 3 to 5.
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

		// Unlike the first fixed spawner, the step 8 pair sits at rows 7 and 8 of column 1.
		if (count == 8) 
		{
			Instantiate(box, new Vector3(Xone,Yeight,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Yseven,2), transform.rotation);
		}

		// Step 3 drops 20 boxes across columns 1 to 7, all of which were warned above.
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

		// Step 13 drops 33 boxes, four in every column except column 2, which gets five. Column 4
		// starts at Ythree, while the other columns start at Yfour or Yone. After this step no
		// further pattern matches, and the loop keeps running with nothing to place.
		if (count == 13) 
		{
			Instantiate(box, new Vector3(Xeight,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Yone,2), transform.rotation);
			Instantiate(box, new Vector3(Xeight,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Yone,2), transform.rotation);
			Instantiate(box, new Vector3(Xseven,Ysix,2), transform.rotation);


			Instantiate(box, new Vector3(Xsix,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xsix,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xfive,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Ythree,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xfour,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xthree,Yseven,2), transform.rotation);

			Instantiate(box, new Vector3(Xtwo,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yseven,2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo,Yeight,2), transform.rotation);

			Instantiate(box, new Vector3(Xone,Yfour,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Yfive,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Ysix,2), transform.rotation);
			Instantiate(box, new Vector3(Xone,Yseven,2), transform.rotation);

		}

		// Raised only after both phases, so the next pass moves on to the next step.
		count++;

		// Invoke looks up row1void by name, so a rename silently ends the loop. The 0.5s here plus
		// the 1s wait make about 1.5s between passes.
		Invoke ("row1void", 0.5f);
	}

	/// <summary>
	/// Starts a new row1 run. The float passed to it is never read inside row1.
	/// </summary>
	void row1void()
	{
		StartCoroutine ("row1", 0f);
	}
}
