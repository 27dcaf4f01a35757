/*
 * Runs an endless series of box drops across eight columns with the Box3 prefab: each round shows
 * warnings, waits one second, then spawns boxes where it warned. Start loads the prefabs and
 * starts row1. At the end of each run, row1 uses Invoke to call row1void two seconds later, which
 * starts row1 anew. The count field persists between runs and chooses between four distinct random
 * columns and two fixed six-column layouts at rounds 600 and 900. randomvoid writes each pick into
 * the shared Rx field, and row1 copies it into Rx1 to Rx4.
 */
using UnityEngine;
public class FallingRowsLongCycle : MonoBehaviour {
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
    /// Rx is the scratch output of randomvoid. Rx1 to Rx4 hold this round's columns until the boxes
    /// spawn after the wait.
    /// </summary>
    float Rx;
    float Rx1;
    float Rx2;
    float Rx3;
    float Rx4;
    /// <summary>
    /// Warnings sit at height 193 and boxes spawn at Yeight, 248.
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
    /// Lets only the very first row1 run take the initial seven-second pause.
    /// </summary>
    bool start;
    /// <summary>
    /// Round counter read by row1 to pick a layout; it survives between coroutine runs.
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
        // After the first run, start stays true and each round begins immediately.
        if (start == false)
        {
            start = true;
            yield return new WaitForSeconds(7.0f);
        }
        // Round 600 begins at 7 + 600 × 3 = 1807 seconds, because each round lasts three seconds.
        // Its layout leaves the fifth and sixth columns open.
        if (count == 600)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Round 900 leaves the second and third columns open.
        if (count == 900)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Every other round warns four distinct random columns. Each loop redraws until the pick
        // differs from all earlier ones.
        if(count != 600 && count != 900)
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
            // Rx4 starts as a copy of Rx3, so this loop always draws at least once before it can
            // exit.
            Rx4 = Rx;
            while (Rx4 == Rx1 || Rx4 ==Rx2 || Rx4 == Rx3)
            {
                randomvoid();
                Rx4 = Rx;
            }
            Instantiate(warning, new Vector3(Rx4, Ywarning, 1), transform.rotation);
        }
        // The one-second gap lets the warnings show before the boxes appear in the same columns.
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
            // The reset to 0, then count++ below, makes the next round 1, so after the first pass
            // the cycle runs from 1 to 900.
            count = 0;
        }
        else if (count != 600)
        {
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx4, Yeight, 1), transform.rotation);
        }
        count++;

        // row1 finishes here. row1void restarts it after two seconds, so rounds begin three
        // seconds apart.
        Invoke("row1void", 2.0f);
    }

    void row1void()
    {
        StartCoroutine("row1", 5.0f);
    }

    void randomvoid()
    {
        // The int overload of Random.Range excludes 9, giving 1 to 8. The if chain maps these to
        // column positions. Because every position is 143 or more, a converted value never
        // triggers a later branch; a draw of 8 becomes 248.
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
