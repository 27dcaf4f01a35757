/*
 * Spawns rounds of falling Box3 boxes over eight fixed columns, with a warning shown one second
 * before each box. Start loads the prefabs and starts row1. Each row1 run warns, waits, drops
 * boxes, and then schedules row1void two seconds later to start the next run. The count field
 * keeps the round number between runs, so it can switch from four random columns to a fixed
 * six-column layout on rounds 6 and 9. randomvoid supplies random columns through the shared Rx
 * field.
 */
using UnityEngine;
public class FallingRowsShortCycle : MonoBehaviour {
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    public int BoxNumber = 1;
    /// <summary>
    /// Column x positions, 15 units apart; randomvoid maps its draw onto these.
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
    /// Rx is set by randomvoid. Rx1 to Rx4 store the four chosen columns so the boxes reuse them
    /// after the wait.
    /// </summary>
    float Rx;
    float Rx1;
    float Rx2;
    float Rx3;
    float Rx4;
    /// <summary>
    /// Height 193 for warnings; boxes spawn lower at Yeight, 248.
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
    /// Only false on the first run, which triggers the opening seven-second pause.
    /// </summary>
    bool start;
    /// <summary>
    /// Round number, kept across runs, that selects the layout.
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
        // The seven-second delay applies only to the first run.
        if (start == false)
        {
            start = true;
            yield return new WaitForSeconds(7.0f);
        }
        // Round 6 warns all columns except the fifth and sixth.
        if (count == 6)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Round 9 warns all columns except the second and third.
        if (count == 9)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // In the remaining rounds, four distinct random columns are warned. Each while loop
        // redraws on a clash with any column already chosen.
        if (count != 6  &&  count != 9)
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
            // Because Rx4 begins equal to Rx3, the loop below always draws at least once.
            Rx4 = Rx;
            while (Rx4 == Rx1 || Rx4 ==Rx2 || Rx4 == Rx3)
            {
                randomvoid();
                Rx4 = Rx;
            }
            Instantiate(warning, new Vector3(Rx4, Ywarning, 1), transform.rotation);
        }
        // Waiting one second between warnings and boxes gives the player time to react to the
        // markers.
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
            // Setting count to 0 and then incrementing makes the next round 1. The first pass
            // covers rounds 0 to 9, and later passes cover 1 to 9, so each fixed layout repeats
            // every nine rounds.
            count = 0;
        }
        else if (count != 6)
        {
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx4, Yeight, 1), transform.rotation);
        }
        // Advancing here means the next run sees the following round number.
        count++;

        // The coroutine ends after this call. row1void starts a fresh run, so a new round begins
        // every three seconds.
        Invoke("row1void", 2.0f);
    }

    void row1void()
    {
        StartCoroutine("row1", 5.0f);
    }

    void randomvoid()
    {
        // Random.Range(1, 9) on ints yields 1 to 8. The non-exclusive ifs are safe to chain
        // because each mapped position is at least 143, above every later test. For example, 5
        // becomes 203 and no other branch fires.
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
