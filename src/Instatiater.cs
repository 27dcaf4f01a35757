using System;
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

    /// <summary>
    /// The loop's first boxes drop at about 9s, after the countdown objects spawned at 0s, 2s and
    /// 4s at the same spot.
    /// </summary>
    private void Start()
    {
        base.StartCoroutine("row1", 7f);
        UnityEngine.Object.Instantiate(this.three, new Vector3(207f, 100f, 0f), base.transform.rotation);
        base.Invoke("twovoid", 2f);
        base.Invoke("onevoid", 4f);
        base.Invoke("prefs", 0.5f);
    }

    /// <summary>
    /// This runs 0.5s after Start, so a GetPrefs object must exist by then. GameObject.Find returns
    /// null when none does, and GetComponent then throws.
    /// </summary>
    private void prefs()
    {
        GameObject gameObject = GameObject.Find("GetPrefs");
        GetPrefs component = gameObject.GetComponent<GetPrefs>();
        this.Level = component.level;
        Debug.Log(this.Level);
    }

    private void twovoid()
    {
        UnityEngine.Object.Instantiate(this.two, new Vector3(207f, 100f, 0f), base.transform.rotation);
    }

    private void onevoid()
    {
        UnityEngine.Object.Instantiate(this.one, new Vector3(207f, 100f, 0f), base.transform.rotation);
    }

    /// <summary>
    /// Same timing as the other spawner: a warning, 2s, two boxes in columns five and six, then 1s,
    /// repeating every 3s.
    /// </summary>
    private System.Collections.IEnumerator row1(float someParameter)
    {
        // Only the first run waits 7s.
        if (!this.start)
        {
            this.start = true;
            yield return new WaitForSeconds(7f);
        }
        UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xfive, this.Ywarning, 1f), base.transform.rotation);
        UnityEngine.Object.Instantiate(this.warning, new Vector3(this.Xsix, this.Ywarning, 1f), base.transform.rotation);
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xfive, this.Yone, 2f), base.transform.rotation);
        UnityEngine.Object.Instantiate(this.box, new Vector3(this.Xsix, this.Yone, 2f), base.transform.rotation);
        // Restarts by name, so the method names must match these strings.
        base.Invoke("row1void", 1f);
        yield break;
    }

    private void row1void()
    {
        base.StartCoroutine("row1", 4f);
    }
}
