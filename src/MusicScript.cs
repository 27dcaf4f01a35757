/*
 * Level music that follows PlayerControll.mute every frame, playing on 0 and pausing on 1. playy
 * and pausee make each switch call Play or Pause once instead of every frame.
 */
using UnityEngine;

public class MusicScript : MonoBehaviour {
	
	AudioSource aud;
	GameObject player;
	PlayerControll plc;
	bool playy;
	bool pausee;
	void Start () 
	{	  
		 aud = gameObject.GetComponent<AudioSource>();	
	
		 player = GameObject.Find("Player(Clone)");
		
		  plc = player.GetComponent<PlayerControll>();
	}
	
	  void Update () {
		  
		  
	  if(plc.mute == 0)
	  {
		  if(playy == false)
		{
			aud.Play();
			playy = true;
			pausee = false;
		}
		}
		
		 if(plc.mute == 1)
		 {
		 
		    if (pausee == false){
		aud.Pause();
			playy = false;
			pausee = true;
			
		}
		 }
		

	Debug.Log(" plc.mute " + plc.mute + " playy " + playy + " pausee " + pausee );
		
		
	}
}
