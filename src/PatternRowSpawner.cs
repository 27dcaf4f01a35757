/*
 * Spawns rows of Box3 boxes in a repeating cycle. row1 warns columns at y 193, waits one second,
 * drops boxes into them at y 248, and schedules itself again half a second later through row1void.
 * randomvoid returns one of eight column x positions in the shared field Rx. On most passes two
 * random columns get a warning and a box, and two more columns, all four distinct, take bombs on
 * counts 1 and 5. Counts 5 and 9 use fixed six-column layouts instead, and count 9 resets the
 * counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PatternRowSpawner : MonoBehaviour {




    public GameObject warning;
    public GameObject box;
    public GameObject bomb;
    public int BoxNumber=1;

    /// <summary>
    /// Column x positions, 143 to 248 in steps of 15.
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
    /// Rx receives the result of randomvoid. Rx1 and Rx4 are the box columns and Rx2 and Rx3 the
    /// bomb columns; they persist across the yield for the box phase.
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
    /// Runs 0 to 9 on the first round. The reset at count 9 plus the increment makes later rounds
    /// run 1 to 9.
    /// </summary>
    int count = 0;


    void Start () {
        // Runtime loads replace any prefabs set in the Inspector.
        box = (GameObject)Resources.Load("prefab/Box3", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        // The 7 goes to the unread someParameter; the initial wait comes from the start flag.
        StartCoroutine("row1", 7);

    }
    IEnumerator row1(float someParameter)
    {

        // Only the first pass is delayed, by 7 seconds.
        if (start == false)
        {
            start = true ;
            yield return new WaitForSeconds(7);
        }


        // The count 5 layout leaves columns 5 and 6 free.
        if (count==5)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xthree, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);

        }

        // The count 9 layout leaves columns 2 and 3 free.
        if (count==9)
        {
            Instantiate(warning, new Vector3(Xone, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfour, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xfive, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xsix, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xseven, Ywarning, 1), transform.rotation);
            Instantiate(warning, new Vector3(Xeight, Ywarning, 1), transform.rotation);

        }

        if (count !=5 && count !=9)
        { 


            // Rx1 is warned now. Rx4 is only rolled here and is warned later, after it is checked
            // against the other picks.
            randomvoid();
            Rx1 = Rx;
            Instantiate(warning, new Vector3(Rx1, Ywarning, 1), transform.rotation);
            randomvoid();
            Rx4 = Rx;

        }
        // Rx2 and Rx3 are drawn on every pass, distinct from Rx1 and from each other. On
        // fixed-layout passes they are checked against the Rx1 left from the latest random pass.
        randomvoid();
        Rx2 = Rx;
        while (Rx2 == Rx1)
        { 
            randomvoid();
        Rx2 = Rx;
        }
        randomvoid();
        Rx3 = Rx;
        while (Rx3 == Rx1 || Rx3 == Rx2)
        {
            randomvoid();
            Rx3 = Rx;
        }

        // Rx4 is rerolled until it is free, then warned on the random cycles.
        while (Rx4 == Rx1 || Rx4 == Rx2 || Rx4 == Rx3)
        {
            randomvoid();
            Rx4 = Rx;
        }
        if (count != 5 && count != 9)
        {
            Instantiate(warning, new Vector3(Rx4, Ywarning, 1), transform.rotation);
        }

        // On counts 1 and 5, bombs fall at y 248 in Rx2 and Rx3. On random passes these never
        // share a column with the box columns Rx1 and Rx4.
        if (count==5 || count==1 )
        {
            Instantiate(bomb, new Vector3(Rx2, Yeight, 1), transform.rotation);
            Instantiate(bomb, new Vector3(Rx3, Yeight, 1), transform.rotation);

        }



        // Boxes drop one second after their warnings.
        yield return new WaitForSeconds(1);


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
            // After this reset, count++ below makes the next pass 1.
            count = 0;

        }
        else if (count != 5)
        {
            // The else pairs with the count 9 test, so the count != 5 condition is what keeps
            // random boxes off the count 5 pass.
            Instantiate(box, new Vector3(Rx1, Yeight, 1), transform.rotation);
            Instantiate(box, new Vector3(Rx4, Yeight, 1), transform.rotation);
        }

        count++;
        // The next pass begins half a second later, so passes after the first repeat about every
        // 1.5 seconds.
        Invoke("row1void", 0.5f);
    }

    void row1void()
    {
        StartCoroutine("row1", 5);

    }


    /// <summary>
    /// Random.Range(1, 9) yields 1 to 8, and each roll is swapped for its column x. Every x is 143
    /// or more, so the later unchained tests never fire on it; for example, 2 becomes 158.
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
