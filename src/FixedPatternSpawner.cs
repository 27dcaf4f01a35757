/*
 * Plays a scripted sequence of hazards on an eight-lane grid, running one coroutine pass per tick,
 * with the private pass counter choosing what appears. Start loads the Box1, Warning and Bomb
 * prefabs from Resources and starts row1, and the start flag makes the first pass alone wait seven
 * seconds. Each pass places any warnings, waits one second, spawns the matching bombs or boxes,
 * increments count and schedules row1void half a second later to begin the next pass. Only passes
 * 7, 9 and 11 spawn anything, and since count is never reset, each of them plays once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FixedPatternSpawner : MonoBehaviour
{



	public GameObject warning;
	public GameObject box;
	public GameObject bomb;

	private bool start;
	private int count;

	/// <summary>
	/// Lane X positions sit 15 units apart, from 143 to 248; the Y fields below are drop heights 15
	/// apart, from 243 to 348, with warnings at 193.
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
	/// Shifts bombs sideways off their lane, for example Xfive 203 + 12 = 215.
	/// </summary>
	private int offset = 12;


	void Start()
	{
		// Assigning here overwrites whatever prefabs were set on the public fields in the
		// Inspector.
		box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));

		// Started by name so row1void can start it again the same way.
		StartCoroutine("row1", 7f);
	}

	IEnumerator row1(float someParameter)
	{       // задержка внутри кроватины
		// start is false only on the very first pass, so later passes skip this delay and begin
		// straight with warnings.
		if (start == false)
		{
			start = true;
			yield return new WaitForSeconds(7f);
		}
		// Count 11 warns over all eight lanes one second before the raised staircase of boxes
		// below.
		if (count == 11)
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
		// Count 7 shows a single warning, placed at z 2 rather than 1.
		if (count == 7)
		{
			Instantiate(warning, new Vector3(Xseven, Ywarning, 2), transform.rotation);
		}


		// Warnings over lanes 6, 2 and 4, the same lanes that get box columns after the wait.
		if (count == 9)
		{
			Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
		}


		// Gap between warnings and drops; with the 0.5 s Invoke, each later pass lasts about 1.5
		// s, so count 7's warning appears about 7 + 1 + 0.5 + 6 × 1.5 = 17.5 s after Start.
		yield return new WaitForSeconds(1f);

		// Nine bombs, all shifted right by offset; two of them start above the grid at Yeight + 20
		// and Yeight + 50 (368 and 398), and the higher one sits a further 20 to the right.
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
			// Three columns of seven boxes each, rows Yone to Yseven, in lanes 6, 4 and 2.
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
		// Lifts the staircase far above the field, for example Yeight 348 + 1050 = 1398.
		int hight = 1050;

		// A diagonal of eight boxes, one per lane and row, rising from lane eight at the lowest
		// row to lane one at the highest.
		if (count == 11)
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
		// count advances on every pass, including passes that spawn nothing.
		count++;
		// Scheduled only after this pass's waits have finished, so two passes never run at the
		// same time.
		Invoke("row1void", 0.5f);
	}

	/// <summary>
	/// Gives Invoke a plain method to call by name that starts row1 again.
	/// </summary>
	void row1void()
	{
		StartCoroutine("row1", 0f);
	}
}
