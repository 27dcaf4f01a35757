/*
 * Drops three boxes into three different columns of an eight-column row, with two fixed six-box
 * patterns at set pass counts. Start loads the warning, box and bomb prefabs and launches row1.
 * Each pass warns, waits one second, drops boxes, bumps count and schedules row1void two seconds
 * later to start row1 again, so passes come about every three seconds after a seven-second lead-in
 * on the first. randomvoid returns each column through the shared Rx field, which row1 copies into
 * Rx1, Rx2 and Rx3 in turn.
 */
using UnityEngine;
using System.Collections;

public class TripleDropSpawner : MonoBehaviour 
{
    public int BoxNumber=1;
    public GameObject warning;
    public GameObject box;
	public GameObject bomb;

    /// <summary>
    /// Column x positions step by 15 from 143 to 248, picked by the draws 1 to 8 in randomvoid.
    /// </summary>
    private float Xone = 143f;
    private float Xtwo = 158f;
    private float Xthree = 173f;
    private float Xfour = 188f;
    private float Xfive = 203f;
    private float Xsix = 218f;
    private float Xseven = 233f;
    private float Xeight = 248f;

    /// <summary>
    /// Warnings at Ywarning; random boxes drop at Yone and pattern boxes at Yeight.
    /// </summary>
    private float Ywarning = 193f;
    private float Yone = 243f;
    private float Ytwo = 258f;
    private float Ythree = 273f;
    private float Yfour = 288f;
    private float Yfive = 303f;
    private float Ysix = 218f;
    private float Yseven = 333f;
    private float Yeight = 248f;

    private float Rx;
    private float Rx1;
    private float Rx2;
    private float Rx3;
    private float Rx4;
    private int Ry;

    /// <summary>
    /// Set on the first pass so only that pass waits the seven-second lead-in.
    /// </summary>
    private bool start;

    private int offset=12;

    /// <summary>
    /// Pass counter; at 600 and 900 a fixed pattern replaces the random three.
    /// </summary>
    private int count=0;


				
	void Start()
	{
		box = (GameObject)Resources.Load("prefab/Box2", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
		bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));

		// Started by name so row1void can restart it the same way.
		StartCoroutine ("row1", 7f);
}

	IEnumerator row1(float someParameter)
	{





        if (!start)
        {
            start = true;
            yield return new WaitForSeconds(7f);

        }




        // Pattern covering columns 1 to 4, 7 and 8, leaving 5 and 6 open.
        if (count==600)
        {

            Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1f), transform.rotation);

        }

        // Pattern covering columns 1 and 4 to 8, leaving 2 and 3 open.
        if (count==900)
        {

            Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1f), transform.rotation);

        }




        // Pattern passes skip the random draw, so only the pattern's warnings show.
        if (count!=600 && count!=900)
        {

        randomvoid();
        // Copied out because each later randomvoid call overwrites Rx.
        Rx1 = Rx;
        Instantiate(warning, new Vector3(Rx1, Ywarning, 1f), transform.rotation);


        randomvoid();

        Rx2 = Rx;

        // Redraws until the second column differs from the first; each try repeats with chance 1
        // in 8.
        while (Rx2==Rx1)
        {
            randomvoid();

            Rx2 = Rx;
        }

        Instantiate(warning, new Vector3(Rx2, Ywarning, 1f), transform.rotation);

            randomvoid();

            Rx3 = Rx;

            // The third column must differ from both earlier ones, so each try is rejected with
            // chance 2 in 8; three distinct columns always fit among eight.
            while (Rx3 == Rx1 || Rx3 == Rx2)
            {
                randomvoid();

                Rx3 = Rx;
            }

            Instantiate(warning, new Vector3(Rx3, Ywarning, 1f), transform.rotation);

        }




        // The warnings show for this second before the boxes appear.
        yield return new WaitForSeconds(1f);




        if (count==600)
        {
            Instantiate(box, new Vector3(Xone, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yeight, 1f), transform.rotation);
        }

        if (count==900)
        {
            Instantiate(box, new Vector3(Xone, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yeight, 1f), transform.rotation);
            // Reset to 0 and raised to 1 by count++ below, so after the first cycle pass 600 and
            // pass 900 bring the patterns and the rest drop three random boxes.
            count = 0;

        }
        else if (count!=600)
        {
            // Boxes land on the three columns the warnings marked.
            Instantiate(box, new Vector3(Rx1, Yone, 1f), transform.rotation);
            Instantiate(box, new Vector3(Rx2, Yone, 1f), transform.rotation);
            Instantiate(box, new Vector3(Rx3, Yone, 1f), transform.rotation);

        }

        count++;

        // The next pass starts two seconds after this one's boxes.
        Invoke("row1void", 2f);
	}

    void row1void()
    {

        StartCoroutine("row1", 5f);

    }





    void randomvoid()
    {
        // Integer Random.Range excludes its upper bound, giving 1 to 8.
        Rx = Random.Range(1, 9);

        // Once Rx holds an x position of 143 or more no later check matches; a draw of 2 ends as
        // 158.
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
