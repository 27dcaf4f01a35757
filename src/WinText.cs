using UnityEngine;
using UnityEngine.UI;
public class WinText : MonoBehaviour {
	GameObject player;
	PlayerControll plc;
	Text txt;
	AudioSource aud;
	// Use this for initialization
	void Start () {
		aud = gameObject.GetComponent<AudioSource>();
		player = GameObject.Find ("Player(Clone)");
		plc = player.GetComponent<PlayerControll>();
		txt = gameObject.GetComponent<Text>();
		
		int star = 100;
		
		int highestlevelcompleted = PlayerPrefs.GetInt("mlc");
		int starcount = plc.star;
		Debug.Log(plc.level);
		if (highestlevelcompleted == plc.level-1) {
			if(plc.level <15){star = 100;}
			// Level 15 exactly matches none of these, so it keeps the initial 100.
			if(plc.level >15){star = 200;}
			if(plc.level >30){star = 300;}
			if(plc.level >45){star = 400;}
			if(plc.level >60){star = 500;}
			// Zero stars gives 0 points; one star 100 becomes 33 by integer division; two stars
			// halve it.
			if(starcount ==0){star *= 0;}
			if(starcount == 1){star /= 3;}
			if(starcount == 2){star /= 2;}
			int i = PlayerPrefs.GetInt("score");
			i += star;
			// Points are added even on a failed attempt, but "mlc" only advances on success, so
			// retries can award again.
			if(plc.givescore){
				txt.text = "Great Job you got "+star+" stars!";
				PlayerPrefs.SetInt("mlc", plc.level);
			}
			else{
				txt.text = "Nice Try you got "+star+" stars!";
			}
			
			
			PlayerPrefs.SetInt("score", i);
		}
		else{
			if(plc.givescore){
				txt.text = "Great Job";
			}
			else{
				txt.text = "Nice Try";
			}
		}
		
		// Returns to the main menu 15 seconds after the screen appears.
		Invoke ("loadlevel", 15);
	}
	void loadlevel(){
		Application.LoadLevel ("MainMenu");
	}
}
