/*
 * Spawns timed rows of warnings, boxes and bombs over eight fixed x columns, repeating
 * indefinitely. Start loads the three prefabs from Resources and starts row1. row1 marks columns
 * with warnings, waits a second and drops boxes at those columns, then uses Invoke to call
 * row1void two seconds later, which starts row1 afresh. randomvoid supplies one column coordinate
 * per call through the shared Rx field, and row1 keeps its picks in Rx1 to Rx6 across passes. The
 * count field decides the layout and whether bombs appear; here it wraps back after 8, and bombs
 * come on counts 1, 5 and 8.
 */
using UnityEngine;
using System.Collections;

public class RowSpawner : MonoBehaviour
{

    /// <summary>
    /// Start assigns these again from Resources, so anything wired to these public fields
    /// beforehand is replaced.
    /// </summary>
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    /// <summary>
    /// Rx receives each randomvoid result, and row1 stores its picks in Rx1 to Rx6, which persist
    /// from one pass to the next.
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
    /// Guards the one-time seven-second delay on the first pass.
    /// </summary>
    bool start;
    /// <summary>
    /// Round counter: it starts at 0, and the reset at 8 just before the increment means later
    /// passes see counts 1 through 8.
    /// </summary>
    int count;
    public int BoxNumber = 1;
    /// <summary>
    /// Eight evenly spaced columns, 15 apart, running 143, 158 and on up to 248.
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
    /// Warnings appear at height 193, and boxes and bombs at Yeight (248), with one bomb also at
    /// Yone (243).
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
    int offset = 12;
    // Use this for initialization
    void Start()
    {
        box = Resources.Load("prefab/Box4", typeof(GameObject)) as GameObject;
        warning = Resources.Load("prefab/Warning", typeof(GameObject)) as GameObject;
        bomb = Resources.Load("prefab/Bomb", typeof(GameObject)) as GameObject;
        // The coroutine is started by name, the same way row1void restarts it.
        StartCoroutine("row1", 7f);
    }


    IEnumerator row1(float someParameter)
    {
        // Later passes are spaced by Invoke instead, so only the first pass waits here.
        if (!start)
        {
            start = true;
            yield return new WaitForSeconds(7);
        }
        // The fixed layouts keyed to counts 500 and 900 each fill six columns and leave a
        // two-column gap: 203 and 218 for 500, and 158 and 173 for 900.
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


        // Picks four distinct random columns: each new pick is redrawn while it matches an earlier
        // one.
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

        // When the random block is skipped, Rx1 to Rx4 still hold an earlier round's columns, and
        // Rx5 and Rx6 are kept clear of those. Otherwise they land on columns that got no warning
        // this round.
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
        // Counts 1, 5 and 8 add bombs: one at Rx5 and two in column Rx6 at heights 248 and 243,
        // placed immediately and with no warning at their columns.
        if (count == 5 || count == 1  || count == 8)
        {
            Instantiate(bomb, new Vector3(Rx5, Yeight, 1), transform.rotation);
            Instantiate(bomb, new Vector3(Rx6, Yeight, 1), transform.rotation);
            Instantiate(bomb, new Vector3(Rx6, Yone, 1), transform.rotation);
        }

        // Boxes follow their warnings one second later, in the same columns and at height 248.
        yield return new WaitForSeconds(1);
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
            count = 0;
        }

        // Wrapping at 8 keeps count in a short cycle: after the increment the next pass has count
        // 1, so bombs land on three of every eight rounds.
        if (count == 8)
        {
            count = 0;
        }

        count++;
        // The next pass begins two seconds after the boxes, which makes later rounds three seconds
        // apart.
        Invoke("row1void", 2);
    }

    void row1void()
    {
        StartCoroutine("row1", 5f);
    }




    /// <summary>
    /// Draws an integer from 1 to 8 (the int Range overload excludes 9) and converts it to a column
    /// x; for example, 8 becomes Xeight, 248. Mapped values are all 143 or more, so the following
    /// ifs never remap a result.
    /// </summary>
    void randomvoid()
    {
        Rx = Random.Range(1, 9);
        if (Rx == 1f)
        {
            Rx = Xone;
        }
        if (Rx == 2f)
        {
            Rx = Xtwo;
        }
        if (Rx == 3f)
        {
            Rx = Xthree;
        }
        if (Rx == 4f)
        {
            Rx = Xfour;
        }
        if (Rx == 5f)
        {
            Rx = Xfive;
        }
        if (Rx == 6f)
        {
            Rx = Xsix;
        }
        if (Rx == 7f)
        {
            Rx = Xseven;
        }
        if (Rx == 8f)
        {
            Rx = Xeight;
        }

    }
}
