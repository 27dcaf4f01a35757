/*
 * Spawns three, two and one at (207, 100, 0) at 0 s, 2 s and 4 s, and reads Level from the
 * GetPrefs object after 0.5 s. It also runs a repeating two-column pattern: after an initial 7 s,
 * row1 warns over columns five and six, places boxes there two seconds later and restarts itself
 * through row1void.
 */
using System.Collections;
using UnityEngine;

public class Instatiater : MonoBehaviour
{
    public int Level;

    public Transform warning;

    public Transform box;

    public Transform one;

    public Transform two;

    public Transform three;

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
        StartCoroutine("row1", 7f);
        Instantiate(three, new Vector3(207f, 100f, 0f), transform.rotation);
        Invoke("twovoid", 2f);
        Invoke("onevoid", 4f);
        Invoke("prefs", 0.5f);
    }

    private void prefs()
    {
        // GameObject.Find returns null if no active object is named GetPrefs, and the next line
        // then throws.
        GameObject prefsObject = GameObject.Find("GetPrefs");
        GetPrefs gpr = prefsObject.GetComponent<GetPrefs>();
        Level = gpr.level;
        Debug.Log(Level);
    }

    private void twovoid()
    {
        Instantiate(two, new Vector3(207f, 100f, 0f), transform.rotation);
    }

    private void onevoid()
    {
        Instantiate(one, new Vector3(207f, 100f, 0f), transform.rotation);
    }

    private IEnumerator row1(float someParameter)
    {
        if (!start)
        {
            start = true;
            yield return new WaitForSeconds(7f);
        }
        Instantiate(warning, new Vector3(Xfive, Ywarning, 1f), transform.rotation);
        Instantiate(warning, new Vector3(Xsix, Ywarning, 1f), transform.rotation);
        yield return new WaitForSeconds(2f);
        Instantiate(box, new Vector3(Xfive, Yone, 2f), transform.rotation);
        Instantiate(box, new Vector3(Xsix, Yone, 2f), transform.rotation);
        // Each cycle is the 2 s wait plus this 1 s delay, so a new warning pair appears about
        // every 3 s.
        Invoke("row1void", 1f);
    }

    private void row1void()
    {
        StartCoroutine("row1", 4f);
    }
}
