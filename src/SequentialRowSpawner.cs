/*
 * Builds a row of Box1 boxes outward from the first column, one pass at a time. Each row1 pass
 * warns a set of columns at y 193, waits two seconds, drops boxes into the same columns at y 243,
 * then restarts one second later through row1void. The count field decides the columns: column 1
 * always, columns 2 to 5 added at counts 1 to 4, column 6 from count 6, and column 7 only at count
 * 7. From count 8 on only column 1 remains, since count is never reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SequentialRowSpawner : MonoBehaviour {

    public GameObject warning;
    public GameObject box;
    private bool start = false;
    /// <summary>
    /// Pass counter, incremented every pass and never reset.
    /// </summary>
    int count = 0;
    /// <summary>
    /// Column x positions, 15 apart.
    /// </summary>
    private float Xone = 143;
    private float Xtwo = 158;
    private float Xthree = 173;
    private float Xfour = 188;
    private float Xfive = 203;
    private float Xsix = 218;
    private float Xseven = 233;
    private float Xeight = 248;

    private float Ywarning = 193;

    private float Yone = 243;
    private float Ytwo = 258;
    private float Ythree = 273;
    private float Yfour = 288;
    private float Yfive = 303;
    private float Ysix = 218;
    private float Yseven = 333;
    private float Yeight = 248;
    void Start () {
        // Loaded at runtime, replacing any Inspector assignment.
        box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        // The argument is never read; the start flag supplies the 7 second first delay.
        StartCoroutine("row1", 7);

    }
    IEnumerator row1(float someParameter)
    {

        if (start == false)
        {
            start = true ;
            yield return new WaitForSeconds(7);
        }

        Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);

        // Each column joins at its own count and drops out at count 8. For example, count 3 warns
        // 143, 158, 173 and 188.
        if (count >= 1 && count < 8)
        {
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
        }
        if (count >= 2 && count < 8)
        {
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
        }
        if (count >= 3 && count < 8)
        {
            // Warnings from column 4 onward use z 2; the first three use z 1.
            Instantiate(warning, new Vector3(Xfour, Ywarning, 2), transform.rotation);
        }
        if (count >= 4 && count < 8)
        {
            Instantiate(warning, new Vector3(Xfive, Ywarning, 2), transform.rotation);

        }
        // Column 6 joins at count 6, so count 5 uses the same five columns as count 4.
        if (count >= 6 && count < 8)
        {
            Instantiate(warning, new Vector3(Xsix, Ywarning, 2), transform.rotation);

        }
        if (count == 7)
        {
            Instantiate(warning, new Vector3(Xseven, Ywarning, 2), transform.rotation);


        }
        // Boxes follow two seconds after their warnings, all at z 2, in the warned columns.
        yield return new WaitForSeconds(2);
        Instantiate(box, new Vector3(Xone, Yone, 2), transform.rotation);
        

        if (count >= 1 && count < 8)
        {
            Instantiate(box, new Vector3(Xtwo, Yone, 2), transform.rotation);
        }
        if (count >= 2 && count < 8)
        {
            Instantiate(box, new Vector3(Xthree, Yone, 2), transform.rotation);
        }
        if (count >= 3 && count < 8)
        {
            Instantiate(box, new Vector3(Xfour, Yone, 2), transform.rotation);
        }
        if (count >= 4 && count < 8)
        {
            Instantiate(box, new Vector3(Xfive, Yone, 2), transform.rotation);

        }
        if (count >= 6 && count < 8)
        {
            Instantiate(box, new Vector3(Xsix, Yone, 2), transform.rotation);

        }
        if (count == 7)
        {
            Instantiate(box, new Vector3(Xseven, Yone, 2), transform.rotation);
        }
        count++;
        // The next pass starts one second after the boxes, so each pass after the first takes
        // about three seconds.
        Invoke("row1void", 1);
    }

    void row1void()
    {
        StartCoroutine("row1", 4);

    }
}
