/*
 * Repeatedly warns over the leftmost columns and then places boxes on row one. Start loads the two
 * prefabs and starts row1. After an initial 7 s, each pass warns column one, waits 2 s, places the
 * matching boxes and schedules the next pass 1 s later. Passes start near 7, 10, 13 and 16 s, so
 * column two joins from about the fourth pass, once the level time exceeds 15 s.
 */
using System.Collections;
using UnityEngine;

public class WarningBoxSpawner : MonoBehaviour
{
    public GameObject warning;

    public GameObject box;

    private bool start;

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

    private float Ysix = 218f;

    private float Yseven = 333f;

    private float Yeight = 248f;

    private void Start()
    {
        // Loaded by Resources path at runtime, overriding anything assigned in the inspector.
        box = (GameObject)Resources.Load("prefab/Box1", typeof(GameObject));
        warning = (GameObject)Resources.Load("prefab/Warning", typeof(GameObject));
        StartCoroutine("row1", 7f);
    }

    private IEnumerator row1(float someParameter)
    {
        if (!start)
        {
            start = true;
            yield return new WaitForSeconds(7f);
        }
        Instantiate(warning, new Vector3(Xone, Ywarning, 1f), transform.rotation);
        // The second column is decided once, before the 2s wait, so its box drops only under its
        // warning.
        bool secondColumn = Time.timeSinceLevelLoad > 15f;
        if (secondColumn)
        {
            Instantiate(warning, new Vector3(Xtwo, Ywarning, 1f), transform.rotation);
        }
        yield return new WaitForSeconds(2f);
        Instantiate(box, new Vector3(Xone, Yone, 2f), transform.rotation);
        if (secondColumn)
        {
            Instantiate(box, new Vector3(Xtwo, Yone, 2f), transform.rotation);
        }
        // Passes repeat about every 3 s: the 2 s wait plus this 1 s delay.
        Invoke("row1void", 1f);
    }

    private void row1void()
    {
        StartCoroutine("row1", 4f);
    }
}
