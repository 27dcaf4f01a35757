/*
 * Runs a warn-then-drop row cycle with the Box4 prefab. Each row1 pass warns three distinct random
 * columns at y 193 and drops boxes into them one second later at y 248. It then schedules the next
 * pass 1.5 seconds on through row1void. randomvoid writes one of eight column x positions into the
 * shared field Rx for the caller to copy. The count field triggers bombs on counts 1 and 5 and is
 * set back to 0 on reaching 5, so after the first pass it cycles through 1 to 5; six-column
 * layouts are tied to counts 500 and 900.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LongPatternRowSpawner : MonoBehaviour {




    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    public int BoxNumber=1;

    /// <summary>
    /// Eight column x positions, 15 apart, from 143 to 248.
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

    /// <summary>
    /// Rx carries each randomvoid result. Rx1 to Rx3 are the warned columns, reused for the boxes
    /// after the yield, and Rx5 and Rx6 are the bomb columns.
    /// </summary>
    private float Rx;
    private float Rx1;
    private float Rx2;
    private float Rx3;
    private float Rx4;
    private float Rx5;
    private float Rx6;
    private float Rx7;
    private float Rx8;
    private int Ry;
    private bool start = false;
    int offset = 12;

    /// <summary>
    /// Pass counter; the reset before the yield fixes its range.
    /// </summary>
    int count = 0;

    // Use this for initialization
    void Start () {
        // These runtime loads replace any Inspector assignment of the public prefab fields.
        box = (GameObject)Resources.Load("prefab/Box4", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        // someParameter receives 7 but is never read; the start flag gives the initial delay.
        StartCoroutine("row1", 7);

    }
    IEnumerator row1(float someParameter)
    {

        // Only the first pass waits, for 7 seconds, before its first warning.
        if (start == false)
        {
            start = true ;
            yield return new WaitForSeconds(7);
        }

//warning
        if (count==500)
        {
            // Layout for count 500: columns 1 to 4 and 7 to 8, leaving columns 5 and 6 open.
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);

        }

        if (count==900)
        {
            // Layout for count 900: columns 2 and 3 left open.
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);

        }


        // Picks three distinct random columns, each rerolled until it differs from the ones
        // already chosen.
        if (count!=500 && count!=900)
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






        // Bomb columns are chosen on every pass, even when no bomb falls. They avoid Rx1 to Rx4
        // and each other.
        randomvoid();
        Rx5 = Rx;
    
        while (Rx5 == Rx1 || Rx5 == Rx2 || Rx5 == Rx3 || Rx5 == Rx4)
        {
            randomvoid();
            Rx5 = Rx;
        }



        randomvoid();
        Rx6 = Rx;

        while (Rx6 == Rx1 || Rx6 == Rx2 || Rx6 == Rx3 || Rx6 == Rx4 || Rx6 == Rx5 )
        {
            randomvoid();
            Rx6 = Rx;
        }



        // Bombs drop on counts 1 and 5, at y 248 in the two bomb columns.
        if (count==5 || count==1 )
        {
            Instantiate(bomb, new Vector3(Rx5, Yeight, 1), transform.rotation);
            Instantiate(bomb, new Vector3(Rx6, Yeight, 1), transform.rotation);

        }



            // Count 5 is cleared before the yield, so the box checks below see 0 and place random
            // boxes. count++ then makes the next pass 1. Trace: 4 becomes 5 on the next pass, is
            // cleared to 0 here, then ends the pass as 1.
            if (count == 5)
        {
            count = 0;
        }



        // Boxes follow their warnings after one second.
        yield return new WaitForSeconds(1);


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

        if (count != 500 && count != 900)
        {
            // Boxes land at y 248 in the same three columns that were warned.
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx3, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx2, Yeight, 1), transform.rotation);
        }

        count++;
        // The next pass starts 1.5 seconds after the boxes, giving a period of about 2.5 seconds
        // once the first delay is over.
        Invoke("row1void", 1.5f);
    }

    void row1void()
    {
        StartCoroutine("row1", 5);

    }


    /// <summary>
    /// Maps a roll of 1 to 8 onto a column x; Range excludes its int maximum. Every x is at least
    /// 143, so the unchained later checks never match a mapped value. For example, 8 becomes 248
    /// and nothing changes it afterwards.
    /// </summary>
    void randomvoid()
    {
        Rx = UnityEngine.Random.Range(1, 9);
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
