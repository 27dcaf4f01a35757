/*
 * Shows a win message and awards points by level and star count, then loads "MainMenu" after 15
 * seconds.
 */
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
		
		int points = 100;
		
		int highestlevelcompleted = PlayerPrefs.GetInt("mlc");
		int starcount = plc.star;
		Debug.Log(plc.level);
		// Points are given only when this level follows the highest in "mlc". Later checks
		// override earlier ones: level 20 with 2 stars gives 200/2 = 100, level 15 keeps the
		// default 100, and 0 stars gives 0.
		if (highestlevelcompleted == plc.level-1) {
			if(plc.level <15){points = 100;}
			if(plc.level >15){points = 200;}
			if(plc.level >30){points = 300;}
			if(plc.level >45){points = 400;}
			if(plc.level >60){points = 500;}
			if(starcount ==0){points *= 0;}
			if(starcount == 1){points /= 3;}
			if(starcount == 2){points /= 2;}
			int score = PlayerPrefs.GetInt("score");
			score += points;
			if(plc.givescore){
				txt.text = "Great Job you got "+points+" stars!";
				// Only a givescore result advances "mlc"; the score is saved either way.
				PlayerPrefs.SetInt("mlc", plc.level);
			}
			else{
				txt.text = "Nice Try you got "+points+" stars!";
			}
			
			
			PlayerPrefs.SetInt("score", score);
		}
		else{
			if(plc.givescore){
				txt.text = "Great Job";
			}
			else{
				txt.text = "Nice Try";
			}
		}
		
		Invoke ("loadlevel", 15);
	}
	void loadlevel(){
		Application.LoadLevel ("MainMenu");
	}
}
