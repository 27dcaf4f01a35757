/*
 * Runs a timed sequence of warning-then-box obstacle waves on an eight-by-eight grid, driven by
 * the step counter count. Start loads the prefabs and starts row1, whose first run waits 7
 * seconds. Each run places the current step's warnings, waits one second, places its boxes, raises
 * count and schedules row1void, which restarts row1 half a second later. Step n's warnings
 * therefore appear 7 + 1.5n seconds after Start: step 3 at 11.5 s, step 11 at 23.5 s and step 13
 * at 26.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObstacleRowSpawnerB : MonoBehaviour
{



    /// <summary>
    /// Start replaces these prefab references with Resources.Load results, so values assigned in
    /// the Inspector do not survive.
    /// </summary>
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;

    /// <summary>
    /// Only the first run of row1 sees this as false and waits the 7-second lead-in.
    /// </summary>
    private bool start;

    /// <summary>
    /// Step number, starting at 0 and raised by one per run of row1 without ever being reset.
    /// </summary>
    private int count;

    /// <summary>
    /// Columns sit 15 units apart, from X 143 for column one to X 248 for column eight.
    /// </summary>
    private float Xone = 143;

    private float Xtwo = 158;

    private float Xthree = 173;

    private float Xfour = 188;

    private float Xfive = 203;

    private float Xsix = 218;

    private float Xseven = 233;
    private float Xeight = 248;

    /// <summary>
    /// Warnings sit 50 units below the first box row.
    /// </summary>
    private float Ywarning = 193;

    /// <summary>
    /// Rows sit 15 units apart, from Y 243 to Y 348.
    /// </summary>
    private float Yone = 243;

    private float Ytwo = 258;

    private float Ythree = 273;

    private float Yfour = 288;
    private float Yfive = 303;

    private float Ysix = 318;

    private float Yseven = 333;

    private float Yeight = 348;

    //value of difference
    int offset = 12;



    // Start is called before the first frame update
    void Start()
    {



        // If a path matches no asset, the field becomes null and the later Instantiate calls
        // throw.
        box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        // Starts row1 by its name string with argument 7.0f, so row1 must keep that name.
        StartCoroutine("row1", 7.0f);

    }



    /// <summary>
    /// Each call runs one step and ends after scheduling the next step through Invoke.
    /// </summary>
    IEnumerator row1(float someParameter)
    {


        if (!start)
        {
            start = true;
            // This wait happens once, before step 0.
            yield return new WaitForSeconds(7.0f);
        }



        //rows 11
        if (count == 11)
        {
            // Step 11 warns only column one, where its two boxes land.
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
        }
        // Step 13 warns columns two to eight, and its boxes leave column one empty.
        if (count == 13)
        {
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
        // Step 3 warns columns one to seven, matching the columns of its boxes.
        if (count == 3)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
        }
        // Count reaches 1000 about 7 + 1500 = 1507 seconds after Start. No box block checks for
        // 1000, so this step places only warnings.
        if (count == 1000)
        {
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
        }
        // Gives a one-second gap between a step's warnings and its boxes, at z 1 and z 2
        // respectively.
        yield return new WaitForSeconds(1.0f);



        //row 13
        if (count == 13)
        {

            // Places thirty-one boxes. Columns three and four fill rows four to seven, column two
            // rows four and five, column five rows four to six, and columns six, seven and eight
            // each fill six of the eight rows.
            Instantiate(box, new Vector3(Xtwo, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yone, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Ytwo, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Ythree, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yeight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yone, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ytwo, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yone, 2), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Ytwo, 2), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yfive, 2), transform.rotation);


        }

        if (count == 11)
        {

            // Places two boxes in column one, at Y 318 and Y 333.
            Instantiate(box, new Vector3(Xone, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yseven, 2), transform.rotation);

        }
        if (count == 3)
        {

            // Places twenty boxes in a stepped block across columns one to seven, with gaps at
            // column one row five and at column three row six.
            Instantiate(box, new Vector3(Xseven, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yseven, 2), transform.rotation);
        }



        // Both spawn checks in a run use the same step, because the increment comes after them.
        count = count + 1;
        // Adds a half-second pause, which with the one-second wait makes each step 1.5 seconds
        // long. The method is looked up by name.
        Invoke("row1void", 0.5f);
    }



    void row1void()
    {
        // The restarted run skips the lead-in because start is already true.
        StartCoroutine("row1", 0.0f);
    }
}
