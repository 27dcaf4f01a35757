/*
 * Runs a fixed, timed sequence of obstacle waves on an eight-by-eight grid, with the count field
 * as the step number. The first run of row1 waits 7 seconds. Each run then places warning markers
 * for the current step, waits one second, places that step's boxes, raises count and schedules
 * row1void, which restarts row1 half a second later. Only steps 3, 10 and 13 spawn anything, so
 * step n's warnings appear 7 + 1.5n seconds after Start, for example step 3 at 11.5 s with its
 * boxes at 12.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObstacleRowSpawnerA : MonoBehaviour
{

    /// <summary>
    /// Start overwrites all three prefab references with Resources.Load results, so values assigned
    /// in the Inspector are replaced.
    /// </summary>
    public GameObject warning;
    public GameObject box;
    public GameObject bomb;

    /// <summary>
    /// Set on the first run of row1 so that only that run waits the initial 7 seconds.
    /// </summary>
    private bool start;

    /// <summary>
    /// Starts at 0 and rises by one after each run of row1. It is never reset, so each wave step
    /// fires at most once and steps past 13 spawn nothing.
    /// </summary>
    private int count;

    /// <summary>
    /// Column X positions, 15 units apart, from 143 for column one to 248 for column eight.
    /// </summary>
    private float  Xone = 143;

    private float  Xtwo = 158;

    private float  Xthree = 173;

    private float  Xfour = 188;

    private float  Xfive = 203;

    private float  Xsix = 218;

    private float  Xseven = 233;
    private float Xeight = 248;

    /// <summary>
    /// Warning markers sit 50 units below the first grid row at 243.
    /// </summary>
    private float Ywarning = 193;

    /// <summary>
    /// Row Y positions, 15 units apart, from 243 to 348.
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



        // Resources.Load returns null when no asset matches the path, and Instantiate of a null
        // prefab throws, so these paths must name assets under a Resources folder.
        box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        // Starts the coroutine by name with 7.0f as its argument, so renaming row1 breaks this
        // lookup.
        StartCoroutine("row1", 7.0f);

    }



    /// <summary>
    /// Each call is a separate coroutine that ends after scheduling the next step.
    /// </summary>
    IEnumerator row1(float someParameter)
    {


        if (!start)
        {
            start = true;
            // The 7-second lead-in happens before step 0.
            yield return new WaitForSeconds(7.0f);
        }



        // Warnings use z 1 and boxes use z 2. Step 13 marks all eight columns, while steps 3 and
        // 10 mark columns one to seven, the same columns their boxes fill.
        if (count == 13)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);
        }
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
        if (count == 10)
        {
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
        }
        // This is the gap between a step's warnings and its boxes.
        yield return new WaitForSeconds(1.0f);


        //row 3
        if (count == 3)
        {

            // Places twenty-two boxes. Columns one to four fill rows four to seven, column five
            // rows four to six, column six rows six and seven and column seven row five, which
            // leaves column eight open.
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
            Instantiate(box, new Vector3(Xthree, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yseven, 2), transform.rotation);

        }

        //row 10
        if (count == 10)
        {

            // Uses the same layout as step 3.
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
            Instantiate(box, new Vector3(Xthree, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yseven, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfour, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfive, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Ysix, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yseven, 2), transform.rotation);
        }




        // Lifts the step-13 boxes far above the grid; for example, column eight at row one lands
        // at Y 243 + 1050 = 1293.
        int hight = 1050;

        // extra box
        if (count == 13)
        {

            // Places a diagonal of eight boxes, one per column, running from column eight at row
            // one to column one at row eight (Y 1398).
            Instantiate(box, new Vector3(Xeight, Yone + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Ytwo + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ythree + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfour + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfive + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Ysix + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yseven + hight, 2), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yeight + hight, 2), transform.rotation);
        }







        // The increment comes after both spawn checks, so a run's warnings and boxes always test
        // the same step.
        count = count + 1;
        // The half-second pause makes every step after the first last 1.5 seconds. Invoke finds
        // row1void by name.
        Invoke("row1void", 0.5f);
    }



    /// <summary>
    /// Because start is already true, the restarted row1 goes straight to its spawn checks.
    /// </summary>
    void row1void()
    {
        StartCoroutine("row1", 0.0f);
    }
}
