/*
 * Drops waves of falling boxes across eight fixed columns, each wave marked by warnings one second
 * earlier. Start loads the Box2, Warning and Bomb prefabs from Resources and launches the row1
 * coroutine. Each row1 run places warnings, waits, spawns boxes in the same columns, then uses
 * Invoke to call row1void two seconds later, which starts row1 again, so rounds keep repeating.
 * The count field carries the round number from one run to the next and chooses between three
 * random columns and two fixed six-column layouts. randomvoid returns each random column through
 * the shared Rx field.
 */
using UnityEngine;
public class FallingRowsBoxTwo : MonoBehaviour {
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    public int BoxNumber = 1;
    /// <summary>
    /// Column x positions, spaced 15 units apart from 143 to 248; randomvoid maps the draws 1 to 8
    /// onto these in order.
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
    /// Rx receives each randomvoid result. Rx1 to Rx3 keep this round's columns through the
    /// one-second wait so the boxes land under their warnings.
    /// </summary>
    float Rx;
    float Rx1;
    float Rx2;
    float Rx3;
    float Rx4;
    /// <summary>
    /// Warnings appear at height 193; boxes spawn at Yeight, 248.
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
    int Ry;
    /// <summary>
    /// Set by the first row1 run so that only that run waits seven seconds.
    /// </summary>
    bool start;
    /// <summary>
    /// Round number that picks the layout; it persists across coroutine runs.
    /// </summary>
    int count;
    int offset = 12;

    void Start()
    {
        box = (GameObject)Resources.Load("prefab/Box2", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        StartCoroutine("row1", 7.0f);
    }

    System.Collections.IEnumerator row1(float someParameter)
    {
        // The seven-second delay happens once. Later runs skip it because start stays true.
        if (start == false)
        {
            start = true;
            yield return new WaitForSeconds(7.0f);
        }
        // Round 6: warnings on every column except the fifth and sixth, which leaves a two-column
        // gap.
        if (count == 6)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Round 9: the gap moves to the second and third columns.
        if (count == 9)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Other rounds pick three distinct random columns. Each while loop redraws until the new
        // value differs from every column already taken.
        if (count != 6 && count != 9)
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
        }
        // Boxes follow one second after the warnings and reuse the same column choices.
        yield return new WaitForSeconds(1.0f);
        if (count == 6)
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
            // Resetting to 0 here, followed by count++ below, makes the next round 1. After the
            // first pass (0 to 9), rounds therefore cycle 1 to 9, and each fixed layout returns
            // every nine rounds.
            count = 0;
        }
        else if (count != 6)
        {
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
        }
        count++;

        // row1 ends after this line, so row1void must start it again. One second of wait plus this
        // two-second delay gives a wave every three seconds.
        Invoke("row1void", 2.0f);
    }

    void row1void()
    {
        StartCoroutine("row1", 5.0f);
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so it yields 1 to 8. The ifs run
    /// in sequence, but a mapped position is at least 143, so no later test matches. For example, a
    /// draw of 3 becomes 173 and stops there.
    /// </summary>
    void randomvoid()
    {
        Rx = Random.Range(1, 9);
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
