/*
 * Drops one box into a random column of an eight-column row on a repeating cycle, with two fixed
 * six-box patterns at set passes. Start loads the warning, box and bomb prefabs and launches row1.
 * Each pass warns, waits one second, drops boxes, bumps count and schedules row1void two seconds
 * later to run row1 again. Only the first pass waits seven seconds first. randomvoid passes the
 * chosen column back through the shared Rx field.
 */
using UnityEngine;
using System.Collections;

public class SingleDropSpawner : MonoBehaviour 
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
    /// Warnings at Ywarning; the single random box drops at Yone and pattern boxes at Yeight.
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
    private int Ry;

    /// <summary>
    /// Set on the first pass so only that pass waits the seven-second lead-in.
    /// </summary>
    private bool start;

    private int offset=12;

    /// <summary>
    /// Pass counter: pass 5 and pass 8 use fixed patterns.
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
        if (count==5)
        {

            Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1f), transform.rotation);

        }

        // Pattern covering columns 1 and 4 to 8, leaving 2 and 3 open.
        if (count==8)
        {

            Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1f), transform.rotation);

        }




        // The draw happens on every pass, but its column is used only on passes that are neither 5
        // nor 8.
        randomvoid();



        if (count!=5 && count!=8)
        {
        Instantiate(warning, new Vector3(Rx, Ywarning, 1f), transform.rotation);
        }




        // Warnings stay up for this second before the boxes appear.
        yield return new WaitForSeconds(1f);




        if (count==5)
        {
            Instantiate(box, new Vector3(Xone, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yeight, 1f), transform.rotation);
        }

        if (count==8)
        {
            Instantiate(box, new Vector3(Xone, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 1f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yeight, 1f), transform.rotation);
            // Reset to 0 and raised to 1 by count++ below, so later cycles run passes 1 to 8:
            // random single at 1 to 4, 6 and 7, patterns at 5 and 8.
            count = 0;

        }
        else if (count!=5)
        {
            // Drops on the same column Rx that the warning marked a second earlier.
            Instantiate(box, new Vector3(Rx, Yone, 1f), transform.rotation);  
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

        // Once Rx holds an x position of 143 or more no later check matches; a draw of 8 ends as
        // 248.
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
