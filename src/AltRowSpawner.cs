/*
 * Drops rows of hazards onto eight fixed columns in a repeating timed loop. Start loads the
 * warning, box and bomb prefabs from Resources and launches the row1 coroutine. Each pass of row1
 * places warning markers at one height, waits one second, then places boxes under the same
 * columns, and finally schedules row1void two seconds later, which starts row1 again. Columns pass
 * through the shared Rx field: randomvoid writes a column coordinate into it, and row1 copies it
 * into Rx1 to Rx6. The count field picks the layout: most rounds use four random distinct columns,
 * counts 5 and 9 use fixed six-column layouts, and counts 1, 5 and 8 also add bombs.
 */
using UnityEngine;
using System.Collections;

public class AltRowSpawner : MonoBehaviour
{

    /// <summary>
    /// These fields are public, but Start replaces all three with prefabs loaded from Resources, so
    /// any values set beforehand are overwritten.
    /// </summary>
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    /// <summary>
    /// Rx holds the latest randomvoid result. Rx1 to Rx4 keep a round's warned and boxed columns,
    /// and Rx5 and Rx6 keep the bomb columns; all of them carry over between passes.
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
    /// Set on the first pass of row1 so that only that pass waits the initial seven seconds.
    /// </summary>
    bool start;
    /// <summary>
    /// Round counter: it is 0 on the first pass, then runs 1 through 9 repeatedly, because the
    /// count 9 round resets it to 0 just before the increment.
    /// </summary>
    int count;
    public int BoxNumber = 1;
    /// <summary>
    /// Column x positions, 15 units apart from 143 to 248; randomvoid maps the numbers 1 to 8 onto
    /// these in order.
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
    /// Warning markers sit at height 193, while boxes and bombs use Yeight (248), and one bomb uses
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
        // The loaded prefabs are what every Instantiate in row1 clones.
        box = Resources.Load("prefab/Box4", typeof(GameObject)) as GameObject;
        warning = Resources.Load("prefab/Warning", typeof(GameObject)) as GameObject;
        bomb = Resources.Load("prefab/Bomb", typeof(GameObject)) as GameObject;
        // Starting the coroutine by string name matches how row1void restarts it.
        StartCoroutine("row1", 7f);
    }


    IEnumerator row1(float someParameter)
    {
        // Only the first pass delays here; later passes are already spaced by the two-second
        // Invoke at the end.
        if (!start)
        {
            start = true;
            yield return new WaitForSeconds(7);
        }
        // Count 5 warns six columns and leaves the fifth and sixth (203 and 218) open.
        if (count == 5)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Count 9 warns six columns and leaves the second and third (158 and 173) open.
        if (count == 9)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }


        // Each retry loop redraws until the column differs from every earlier pick, so the four
        // warnings fall on four distinct columns; with eight columns there is always a free choice
        // left.
        if (count != 5 && count != 9)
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

        // Rx5 and Rx6 avoid Rx1 to Rx4. On count 5 and 9 rounds the block above is skipped, so
        // those fields still hold the previous random round's columns. After four distinct picks,
        // four columns remain for these two.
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
        // Bombs drop on counts 1, 5 and 8: one at Rx5 and two stacked in column Rx6 at heights 248
        // and 243.
        if (count == 5 || count == 1  || count == 8)
        {
            Instantiate(bomb, new Vector3(Rx5, Yeight, 1), transform.rotation);
            Instantiate(bomb, new Vector3(Rx6, Yeight, 1), transform.rotation);
            Instantiate(bomb, new Vector3(Rx6, Yone, 1), transform.rotation);
        }

        // This one-second pause separates each warning from the box that lands beneath it, since
        // the boxes reuse the warned columns.
        yield return new WaitForSeconds(1);
        if (count != 5 && count != 9)
        {
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx4, Yeight, 1), transform.rotation);
        }
        if (count == 5)
        {
            Instantiate(box, new Vector3(Xone, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yeight, 1), transform.rotation);

        }

        if (count == 9)
        {
            Instantiate(box, new Vector3(Xone, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yeight, 1), transform.rotation);
            // The reset comes before the increment below, so the next round is count 1 and the
            // cycle runs 1 to 9.
            count = 0;
        }



        count++;
        // The next pass is scheduled two seconds after the boxes, so after the first pass each
        // round starts three seconds after the previous one.
        Invoke("row1void", 2);
    }

    void row1void()
    {
        StartCoroutine("row1", 5f);
    }




    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, giving 1 to 8, and the ifs replace
    /// that index with a column x; for example, 3 becomes Xthree, 173. The ifs run in sequence, but
    /// every mapped value is at least 143, so no later test matches again.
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
