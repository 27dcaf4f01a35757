/*
 * Drops a scripted series of hazards into an eight-lane grid, one coroutine pass at a time, with
 * the pass count selecting the pattern. Start loads the Box1, Warning and Bomb prefabs from
 * Resources and launches row1, whose first pass waits seven seconds while the start flag is still
 * unset. Every pass shows its warnings, waits a second, places bombs or boxes for its count,
 * increments count and then has Invoke call row1void after half a second to begin the next pass.
 * Bombs come on pass 7 and box columns on pass 9; the full-row warning and raised staircase wait
 * for pass 1000.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PatternRowSpawner2 : MonoBehaviour
{



	public GameObject warning;
	public GameObject box;
	public GameObject bomb;

	private bool start;
	private int count;

	/// <summary>
	/// Eight lane X positions spaced 15 apart (143 to 248); the Y values are rows spaced 15 apart
	/// (243 to 348) plus a warning row at 193.
	/// </summary>
	private float Xone = 143;
	private float Xtwo = 158;
	private float Xthree = 173;
	private float Xfour = 188;
	private float Xfive = 203;
	private float Xsix = 218;
	private float Xseven = 233;
	private float Xeight = 248;


	private float Ywarning = 193;
	private float Yone = 243;
	private float Ytwo = 258;
	private float Ythree = 273;
	private float Yfour = 288;
	private float Yfive = 303;
	private float Ysix = 318;
	private float Yseven = 333;
	private float Yeight = 348;
	/// <summary>
	/// Horizontal nudge for bombs, e.g. Xtwo 158 + 12 = 170.
	/// </summary>
	private int offset = 12;


	void Start()
	{
		// Overwrites any Inspector assignment of these public prefab fields.
		box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));

		StartCoroutine("row1", 7f);
	}

	IEnumerator row1(float someParameter)
	{       // задержка внутри кроватины
		// Only the first pass takes this seven-second wait; start stays true afterwards.
		if (start == false)
		{
			start = true;
			yield return new WaitForSeconds(7f);
		}
		// Pass 1000 starts roughly 8.5 + 999 × 1.5 ≈ 1507 s after Start, since each pass after the
		// first takes about 1.5 s.
		if (count == 1000)
		{
			Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);				
		}
		// Single warning for pass 7, at z 2.
		if (count == 7)
		{
			Instantiate(warning, new Vector3(Xseven, Ywarning, 2), transform.rotation);
		}


		// Pass 9 warns over lanes 6, 2 and 4, where box columns fall a second later.
		if (count == 9)
		{
			Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
		}


		// One-second gap between the warnings and what they announce.
		yield return new WaitForSeconds(1f);

		// Nine bombs offset right of their lanes; two start above the top row, at 368 and 398.
		if (count == 7)
		{
			Instantiate(bomb, new Vector3(Xfive + offset, Yone, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xfive + offset, Yfour, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xfive + offset, Yeight, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xtwo + offset, Yone, 2), transform.rotation);

			Instantiate(bomb, new Vector3(Xfive + offset, Yeight + 20, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xfive + offset + 20, Yeight + 50, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xfour + offset, Ythree, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xfour + offset, Yfive, 2), transform.rotation);
			Instantiate(bomb, new Vector3(Xthree + offset, Yeight, 2), transform.rotation);
		}

		if (count == 9)
		{
			// Columns of seven boxes from Yone to Yseven in lanes 6, 4 and 2.
			Instantiate(box, new Vector3(Xsix, Yone, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Ytwo, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Ythree, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Yfour, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Yfive, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Ysix, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Yseven, 2), transform.rotation);

			Instantiate(box, new Vector3(Xfour, Yone, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Ytwo, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Ythree, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yfour, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yfive, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Ysix, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yseven, 2), transform.rotation);

			Instantiate(box, new Vector3(Xtwo, Yone, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Ytwo, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Ythree, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Yfour, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Yfive, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Ysix, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Yseven, 2), transform.rotation);
		}
		// Raises the staircase boxes, so the lowest one starts at Yone 243 + 1050 = 1293.
		int hight = 1050;

		// Eight boxes, one per lane, stepping one row higher for each lane further left.
		if (count == 1000)
		{
			Instantiate(box, new Vector3(Xeight, Yone + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xseven, Ytwo + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Ythree + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfive, Yfour + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yfive + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xthree, Ysix + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Yseven + hight, 2), transform.rotation);
			Instantiate(box, new Vector3(Xone, Yeight + hight, 2), transform.rotation);
		}
		// count is never reset, so every pattern fires at most once.
		count++;
		// The next pass starts half a second after this one finishes, so passes never overlap.
		Invoke("row1void", 0.5f);	
	}

	/// <summary>
	/// Plain method that Invoke can call by name to start row1 again.
	/// </summary>
	void row1void()
	{
		StartCoroutine("row1", 0f);
	}
}
