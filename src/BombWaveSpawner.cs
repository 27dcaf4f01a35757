/*
 * Plays a fixed sequence of box patterns on an eight-by-eight grid, and each pattern is preceded
 * by a row of warning markers. Start loads the prefabs and launches the row1 coroutine. Each pass
 * of row1 places warnings for the current count, waits one second, places boxes, increments count
 * and uses Invoke to call row1void half a second later, which starts row1 again. The count field
 * is the only state carried between passes and picks the pattern. Only passes with counts 5, 9 and
 * 11 spawn anything; all other passes only wait.
 */
using System.Collections;
using UnityEngine;

public class BombWaveSpawner : MonoBehaviour
{
    public GameObject warning;

    public GameObject box;

    public GameObject bomb;

    /// <summary>
    /// Set on the first pass so that only that pass waits the initial seven seconds; every restart
    /// enters row1 from the top and skips the wait.
    /// </summary>
    private bool start;

    /// <summary>
    /// Pass counter starting at 0. Each pass takes about 1.5 s, so count 5 begins near 7 + 5 × 1.5
    /// = 14.5 s after Start, count 9 near 20.5 s and count 11 near 23.5 s, plus frame delays.
    /// </summary>
    private int count;

    /// <summary>
    /// Column centres, 15 units apart from 143 to 248; every pattern picks its positions from these
    /// eight values.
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
    /// Warnings sit on this single row, 50 units below Yone, at depth 1, while boxes use depth 2.
    /// </summary>
    private float Ywarning = 193f;

    /// <summary>
    /// Row centres, 15 units apart from 243 to 348.
    /// </summary>
    private float Yone = 243f;

    private float Ytwo = 258f;

    private float Ythree = 273f;

    private float Yfour = 288f;

    private float Yfive = 303f;

    private float Ysix = 318f;

    private float Yseven = 333f;

    private float Yeight = 348f;

    private int offset = 12;

    private void Start()
    {
        // Loaded from a Resources folder at runtime, replacing whatever the public fields held; a
        // missing prefab yields null and the later Instantiate calls fail.
        box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        // Started by name, so the coroutine method must keep the exact name row1; the 7f is passed
        // into someParameter.
        StartCoroutine("row1", 7f);
    }

    private IEnumerator row1(float someParameter)
    {
        if (!start)
        {
            start = true;
            yield return new WaitForSeconds(7f);
        }
        // Count 11 warns across all eight columns because its diagonal has a box in every column.
        if (count == 11)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1f), transform.rotation);
        }
        // Count 5 leaves column eight without a warning, matching its boxes in columns one to
        // seven.
        if (count == 5)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
        }
        // Count 9 leaves column one without a warning, matching its boxes in columns two to eight.
        if (count == 9)
        {
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1f), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1f), transform.rotation);
        }
        // This one-second gap between warnings and boxes is shared by all three patterns, so
        // changing it changes the notice every wave gets.
        yield return new WaitForSeconds(1f);
        // Columns one to four get rows four to seven, column five rows four to six, column six
        // rows six and seven, and column seven row five only: 16 + 3 + 2 + 1 = 22 boxes.
        if (count == 5)
        {
            Instantiate(box, new Vector3(Xseven, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xone, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yseven, 2f), transform.rotation);
        }
        // Left-right mirror of the count 5 shape: column two matches column seven (row five only)
        // and column eight matches column one, again 22 boxes.
        if (count == 9)
        {
            Instantiate(box, new Vector3(Xtwo, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Yseven, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yfour, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yfive, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Ysix, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xeight, Yseven, 2f), transform.rotation);
        }
        // Lifts the count 11 diagonal 1050 units above the grid: the column-eight box lands at 243
        // + 1050 = 1293 and the column-one box at 348 + 1050 = 1398.
        int hight = 1050;
        // One box per column on a diagonal, rising 15 units per column from column eight to column
        // one.
        if (count == 11)
        {
            Instantiate(box, new Vector3(Xeight, Yone + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xseven, Ytwo + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xsix, Ythree + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfive, Yfour + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xfour, Yfive + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xthree, Ysix + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xtwo, Yseven + hight, 2f), transform.rotation);
            Instantiate(box, new Vector3(Xone, Yeight + hight, 2f), transform.rotation);
        }
        // Incremented on every pass, so each pattern fires exactly once; past 11 no branch matches
        // and the passes keep running without spawning.
        count++;
        // This coroutine ends here, and row1void starts a fresh one after 0.5 s, so one pass is
        // about 1 s of waiting plus 0.5 s of delay.
        Invoke("row1void", 0.5f);
    }

    /// <summary>
    /// Bridges Invoke, which calls a parameterless method by name, to StartCoroutine; the 0f lands
    /// in someParameter.
    /// </summary>
    private void row1void()
    {
        StartCoroutine("row1", 0f);
    }
}
