/*
 * Drops one random falling box per round and, every few rounds, a bomb in a different column,
 * using the Box3 and Bomb prefabs. Start loads the prefabs and starts row1. Each run warns a
 * column, possibly spawns a bomb, waits one second, drops the box, and then schedules row1void
 * half a second later to start row1 again. The count field carries the round number across runs
 * and triggers the bomb. randomvoid returns random column positions through the shared Rx field.
 */
using UnityEngine;
public class FallingRowsWithBombs : MonoBehaviour {
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    public int BoxNumber = 1;
    /// <summary>
    /// Eight column x positions, 15 units apart, from 143 to 248.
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
    /// Rx takes each randomvoid result. Rx1 is the box column and Rx2 is the bomb column for the
    /// current round.
    /// </summary>
    float Rx;
    float Rx1;
    float Rx2;
    float Rx3;
    float Rx4;
    /// <summary>
    /// Warnings sit at height 193; boxes and bombs spawn at Yeight, 248.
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
    /// Only the first row1 run waits the initial seven seconds.
    /// </summary>
    bool start;
    /// <summary>
    /// Round number carried between coroutine runs; it decides when a bomb appears.
    /// </summary>
    int count;
    int offset = 12;

    void Start()
    {
        box = (GameObject)Resources.Load("prefab/Box3", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        StartCoroutine("row1", 7.0f);
    }

    System.Collections.IEnumerator row1(float someParameter)
    {
        // Once start is true, later runs begin their round at once.
        if (start == false)
        {
            start = true;
            yield return new WaitForSeconds(7.0f);
        }
        if (count == 600)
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
        if (count != 600 && count != 900)
        {
            randomvoid();
            Rx1 = Rx;
            Instantiate(warning, new Vector3(Rx1, Ywarning, 1), transform.rotation);
        }
            // This draw runs every round, whether or not a bomb follows. It repeats until Rx2
            // differs from Rx1, so the bomb never lands in the box's column.
            randomvoid();
            Rx2 = Rx;
            while (Rx2 == Rx1)
            {
                randomvoid();
                Rx2 = Rx;
            }
        // The bomb gets no warning and spawns before the wait, one second ahead of the box. The
        // reset to 0, then count++ below, makes the next round 1. The first bomb therefore comes
        // on the sixth round (0 to 5), and later bombs come every fifth round.
        if(count == 5)
        { 
            Instantiate(bomb, new Vector3(Rx2, Yeight, 1), transform.rotation);
            count = 0;
        }
        yield return new WaitForSeconds(1.0f);
        if (count == 600)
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
        // The check runs after the bomb's count reset, so the bomb round still drops its box at
        // Rx1.
        if (count != 600 && count != 900)
        {
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
        }
        count++;

        // This half-second delay plus the one-second wait gives a round every 1.5 seconds, so
        // after the first cycle a bomb falls every 7.5 seconds.
        Invoke("row1void", 0.5f);
    }

    void row1void()
    {
        StartCoroutine("row1", 5.0f);
    }

    void randomvoid()
    {
        // Random.Range on ints excludes 9, giving 1 to 8. The following ifs map each value to a
        // column, and because positions are at least 143, a converted value never matches a later
        // branch.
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
