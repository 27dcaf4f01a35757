/*
 * Spends the saved "score" balance on shop items stored in PlayerPrefs. Update reloads the balance
 * into a field every frame. Each buy method checks it against a fixed price, plays the attached
 * sound, saves the reduced balance, then records the purchase as a count for lives or slow, or as
 * a hero number from 2 to 5. Hero purchases also call gettime to store the time.
 */
using UnityEngine;

public class StoreBuyVoids : MonoBehaviour {
	int score;
	AudioSource aud;
	// Use this for initialization
	void Start () {
		aud = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Reloading every frame restores the balance after a buy method has reused this field for
		// other values.
		score = PlayerPrefs.GetInt("score");
	}

	public void buylife(){
		if (score >= 200) {
			aud.Play ();
			score -= 200;
			PlayerPrefs.SetInt ("score", score);
			// From here the field holds the life count, not the balance, until the next frame
			// reloads it.
			score = PlayerPrefs.GetInt ("life");
			score++;
			PlayerPrefs.SetInt ("life", score);
		}
	}
	public void buyslow(){
		if (score >= 100) {
			aud.Play ();
			score -= 100;
			PlayerPrefs.SetInt ("score", score);
			score = PlayerPrefs.GetInt ("slow");
			score++;
			PlayerPrefs.SetInt ("slow", score);
		}
	}
	public void buyp2(){
		if (score >= 600) {
			aud.Play ();
			score -= 600;
			PlayerPrefs.SetInt ("score", score);
			// Sets "hero" to this number rather than adding to it.
			score = 2;
			PlayerPrefs.SetInt ("hero", score);
			gettime ();
		}
	}
	public void buyp3(){
		if (score >= 1000) {
			aud.Play ();
			score -= 1000;
			PlayerPrefs.SetInt ("score", score);
			score = 3;
			PlayerPrefs.SetInt ("hero", score);
			gettime ();
		}
	}
	public void buyp4(){
		if (score >= 2400) {
			aud.Play ();
			score -= 2400;
			PlayerPrefs.SetInt ("score", score);
			score = 4;
			PlayerPrefs.SetInt ("hero", score);
			gettime ();
		}
	}
	public void buyp5(){
		if (score >= 4800) {
			aud.Play ();
			score -= 4800;
			PlayerPrefs.SetInt ("score", score);
			score = 5;
			PlayerPrefs.SetInt ("hero", score);
			gettime ();
		}
	}
	int hourI;
	int monthI;
	int dayI;
	int yearI;
	
	int savedhourfb;
	int savedmonthfb;
	int saveddayfb;
	int savedYearfb;
	/// <summary>
	/// Saves the current UTC hour, day, month and year under "hourp", "dayp", "monthp" and "yearp",
	/// and logs both them and the values saved before.
	/// </summary>
	void gettime(){
		
		System.DateTime utcNow = new System.DateTime();
		
		utcNow = System.DateTime.UtcNow;
		// The digits have fixed places: year 0-3, month 4-5, day 6-7, hour 8-9. Remove(0,8) leaves
		// "HHmmss", and Remove(2,4) then leaves "HH".
		string n = System.DateTime.UtcNow.ToString("yyyyMMddHHmmss");
		string xh = n.Remove (0, 8);
		xh = xh.Remove (2, 4);
		
		string xd = n.Remove (0, 6);
		xd = xd.Remove (2, 6);
		
		string xm = n.Remove (0, 4);
		xm = xm.Remove (2, 8);
		
		string xy = n.Remove (4, 10);
		hourI = System.Convert.ToInt32(xh);
		dayI = System.Convert.ToInt32(xd);
		monthI = System.Convert.ToInt32(xm);
		yearI = System.Convert.ToInt32(xy);
		
		// These are read before being overwritten, so the log shows the earlier stamp; GetInt
		// gives 0 for a key never set.
		savedhourfb = PlayerPrefs.GetInt ("hourp");
		saveddayfb = PlayerPrefs.GetInt ("dayp");
		savedmonthfb = PlayerPrefs.GetInt ("monthp");
		savedYearfb = PlayerPrefs.GetInt ("yearp");
		
		
		Debug.LogError("hour " + hourI + " day " + dayI + " Month " + monthI+ " year " + yearI);
		
		Debug.LogError("prefs hour " + savedhourfb + " day " + saveddayfb + " Month " + savedmonthfb+ " year " + savedYearfb);
		
		PlayerPrefs.SetInt ("hourp", hourI);
		PlayerPrefs.SetInt ("dayp", dayI);
		PlayerPrefs.SetInt ("monthp", monthI);
		PlayerPrefs.SetInt ("yearp", yearI);
	}
}
