using System;
using UnityEngine;

public class BombWaveSpawner : MonoBehaviour
{
    public GameObject warning;

    public GameObject box;

    public GameObject bomb;

    private bool start;

    private int count;

    private float Xone = 143f;

    private float Xtwo = 158f;

    private float Xthree = 173f;

    private float Xfour = 188f;

    private float Xfive = 203f;

    private float Xsix = 218f;

    private float Xseven = 233f;

    private float Xeight = 248f;

    private float Ywarning = 193f;

    private float Yone = 243f;

    private float Ytwo = 258f;

    private float Ythree = 273f;

    private float Yfour = 288f;

    private float Yfive = 303f;

    private float Ysix = 318f;

    private float Yseven = 333f;

    private float Yeight = 348f;

    private int offset = 12;

    /// <summary>
    /// Prefabs come from Resources paths and replace anything assigned in the Inspector.
    /// </summary>
    private void Start()
    {
        box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
        base.StartCoroutine("row1", 7f);
    }

    /// <summary>
    /// One cycle is: warnings, 1s, boxes, count++, 0.5s pause, so it repeats every 1.5s. count
    /// starts at 0 and goes up once per cycle, and it is never reset. Each pattern therefore fires
    /// exactly once. With the first run at 7s, count 5 warns at 14.5s and drops at 15.5s, count 9
    /// warns at 20.5s and count 11 warns at 23.5s. After that the loop keeps running and spawns
    /// nothing.
    /// </summary>
    private System.Collections.IEnumerator row1(float someParameter)
    {
        // Only the first run waits 7s. Later runs start at once, which keeps the 1.5s spacing.
        if (!this.start)
        {
            this.start = true;
            yield return new WaitForSeconds(7f);
        }
        // Warnings are placed before the 1s wait and their boxes after it. A pattern's warning and
        // drop branches must test the same count value, because count only changes at the end of
        // the cycle.
        if (this.count == 11)
        {
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xone, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xtwo, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xthree, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfour, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfive, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xsix, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xseven, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xeight, this.Ywarning, 1f), base.transform.rotation);
        }
        // Warns columns one to seven, the same columns the count 5 block fills below. Column eight
        // stays free.
        if (this.count == 5)
        {
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xone, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xtwo, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xthree, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfour, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfive, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xsix, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xseven, this.Ywarning, 1f), base.transform.rotation);
        }
        // Warns columns two to eight, matching the count 9 block. Column one stays free.
        if (this.count == 9)
        {
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xtwo, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xthree, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfour, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfive, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xsix, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xseven, this.Ywarning, 1f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xeight, this.Ywarning, 1f), base.transform.rotation);
        }
        yield return new WaitForSeconds(1f);
        // Fills columns one to four with rows four to seven, column five with rows four to six,
        // column six with rows six and seven, and column seven with row five. This leaves a gap
        // only in column eight.
        if (this.count == 5)
        {
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xseven, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xtwo, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xtwo, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xtwo, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xtwo, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xone, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xone, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xone, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xone, this.Yseven, 2f), base.transform.rotation);
        }
        // Mirror of the count 5 drop. Column two gets only row five, column three rows six and
        // seven, and columns four to eight rows four to seven, so column one stays clear.
        if (this.count == 9)
        {
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xtwo, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xseven, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xseven, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xseven, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xseven, this.Yseven, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xeight, this.Yfour, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xeight, this.Yfive, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xeight, this.Ysix, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xeight, this.Yseven, 2f), base.transform.rotation);
        }
        // Added to every Y in the count 11 pattern so these boxes start far above the others and
        // fall for longer. For example, the first box spawns at Y 243 + 1050 = 1293.
        int hight = 1050;
        // Places one box per column, stepping one row down for each column to the left, from
        // column eight at row one to column one at row eight. All eight columns were warned.
        if (this.count == 11)
        {
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xeight, this.Yone + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xseven, this.Ytwo + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Ythree + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yfour + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfour, this.Yfive + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xthree, this.Ysix + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xtwo, this.Yseven + (float)hight, 2f), base.transform.rotation);
            UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xone, this.Yeight + (float)hight, 2f), base.transform.rotation);
        }
        // This must stay after both branch groups. Moving it earlier would shift the warnings and
        // drops of one pattern onto different counts.
        this.count++;
        // Restarts by name. With the 1s wait in the cycle, this makes the 1.5s period.
        base.Invoke("row1void", 0.5f);
        yield break;
    }

    private void row1void()
    {
        base.StartCoroutine("row1", 0f);
    }
}
