/*
 * Drops rows of boxes into random lanes of an eight-lane grid, one coroutine pass per cycle. Start
 * loads the Box5, Warning and Bomb prefabs from Resources and runs row1, which waits seven seconds
 * on its first pass only. A normal pass uses randomvoid to draw four distinct lanes, warns over
 * them, waits one second and drops a box in each at Yeight, then has Invoke call row1void one
 * second later to start the next pass. Six-lane layouts and bomb drops are tied to particular
 * count values, and count wraps back after reaching 8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomRowSpawner2 : MonoBehaviour
{



	public GameObject warning;
	public GameObject box;
	public GameObject bomb;

	/// <summary>
	/// Rx is the scratch result of randomvoid; Rx1 to Rx6 copy it so that each pick survives the
	/// next draw.
	/// </summary>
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

	private bool start;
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


	private float Ywarning = 193;
	private float Yone = 243;
	private float Ytwo = 258;
	private float Ythree = 273;
	private float Yfour = 288;
	private float Yfive = 303;
	private float Ysix = 218;
	private float Yseven = 333;
	/// <summary>
	/// Every box and bomb row in this spawner uses Yeight (248) or Yone (243).
	/// </summary>
	private float Yeight = 248;
	private int offset = 12;


	void Start()
	{
		// Paths are relative to a Resources folder; loading overwrites any Inspector assignment.
		box = (GameObject)Resources.Load("prefab/Box5", typeof(GameObject));
		warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));

		StartCoroutine("row1", 7f);
	}

	IEnumerator row1(float someParameter)
	{       
		if (start == false)// первое появление
		{
			start = true;
			yield return new WaitForSeconds(7f);
		}
		// Counts 500 and 900 use fixed six-lane layouts, leaving lanes 5 and 6 or lanes 2 and 3
		// open.
		if (count == 500)
		{
			Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
		}
		if (count == 900)
		{
			Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
			Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
		}
		// Each new draw is retried until it differs from the earlier picks; with at most three
		// lanes taken, a retry happens with a chance of at most 3 in 8.
		if (count != 500 && count != 900)
		{
			randomvoid();
			Rx1 = Rx;
			Instantiate(warning, new Vector3(Rx1, Ywarning, 1), transform.rotation);
			randomvoid();
			Rx2 = Rx;
			while (Rx2 == Rx1)
			{
				randomvoid();
				Rx2 = Rx;
			}
			Instantiate(warning, new Vector3(Rx2, Ywarning, 1), transform.rotation);
			randomvoid();
			Rx3 = Rx;
			while (Rx3 == Rx1 || Rx3 == Rx2)
			{
				randomvoid();
				Rx3 = Rx;
			}
			Instantiate(warning, new Vector3(Rx3, Ywarning, 1), transform.rotation);
			randomvoid();
			Rx4 = Rx;
			while (Rx4 == Rx1 || Rx4 == Rx2 || Rx4 == Rx3)
			{
				randomvoid();
				Rx4 = Rx;
			}
			Instantiate(warning, new Vector3(Rx4, Ywarning, 1), transform.rotation);
		}
		// Two more lanes, distinct from the four box lanes, are drawn on every pass; on counts 500
		// and 900, Rx1 to Rx4 still hold the previous pass's lanes.
		randomvoid();
		Rx5 = Rx;
		while (Rx5 == Rx1 || Rx5 == Rx2 || Rx5 == Rx3 || Rx5 == Rx4)
		{
			randomvoid();
			Rx5 = Rx;
		}
		randomvoid();
		Rx6 = Rx;
		while (Rx6 == Rx1 || Rx6 == Rx2 || Rx6 == Rx3 || Rx6 == Rx4 || Rx6 == Rx5)
		{
			randomvoid();
			Rx6 = Rx;
		}

		// Bombs use the two free lanes: two at Yeight and a third at Yone in lane Rx6.
		if (count == 500 || count == 1000 || count == 800)
		{
			Instantiate(bomb, new Vector3(Rx5, Yeight, 1), transform.rotation);
			Instantiate(bomb, new Vector3(Rx6, Yeight, 1), transform.rotation);
			Instantiate(bomb, new Vector3(Rx6, Yone, 1), transform.rotation);
		}

		// Boxes land a second after their warnings, in the same lanes Rx1 to Rx4.
		yield return new WaitForSeconds(1f);
		if (count != 500 && count != 900)
		{
			Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Rx4, Yeight, 1), transform.rotation);
		}

		if (count == 500)
		{
			Instantiate(box, new Vector3(Xone, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xtwo, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xthree, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xseven, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xeight, Yeight, 1), transform.rotation);
		}
		if (count == 900)
		{
			Instantiate(box, new Vector3(Xone, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xfour, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xfive, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xsix, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xseven, Yeight, 1), transform.rotation);
			Instantiate(box, new Vector3(Xeight, Yeight, 1), transform.rotation);
			// With the increment below, the next pass runs with count 1.
			count = 0;
		}
		// After pass 8, count goes 8 → 0 → 1, so later passes cycle through counts 1 to 8 and
		// count 0 occurs only on the first pass.
		if (count == 8)
		{
			count = 0;
		}

		count++;
		// Each later pass lasts about 2 s: the one-second wait before the drops plus this
		// one-second delay.
		Invoke("row1void", 1f);
	}

	/// <summary>
	/// Lets Invoke restart the coroutine through a plain method called by name.
	/// </summary>
	void row1void()
	{
		StartCoroutine("row1", 5f);
	}

	/// <summary>
	/// Picks a random lane and stores its X in Rx; callers copy Rx out before the next call.
	/// </summary>
	void randomvoid()
	{
		// With int arguments Range excludes the maximum, so this yields 1 to 8, one per lane.
		Rx = Random.Range(1, 9);
		// The checks run in sequence on the updated Rx, but every lane X is above 8, so at most
		// one of them matches.
		if (Rx == 1)
		{
			Rx = Xone;
		}
		if (Rx == 2)
		{
			Rx = Xtwo;
		}
		if (Rx == 3)
		{
			Rx = Xthree;
		}
		if (Rx == 4)
		{
			Rx = Xfour;
		}
		if (Rx == 5)
		{
			Rx = Xfive;
		}
		if (Rx == 6)
		{
			Rx = Xsix;
		}
		if (Rx == 7)
		{
			Rx = Xseven;
		}
		if (Rx == 8)
		{
			Rx = Xeight;
		}
	}
}
