/*
 * Menu music player that survives scene loads only if it wakes within the first second of play.
 * For the first five seconds it keeps its AudioSource in step with the saved mute flag. playonce
 * and pauseonce stop Play and Pause from repeating every frame, and mutevoid flips and saves the
 * flag and clears the opposite guard.
 */
using UnityEngine;

public class MenuMusic : MonoBehaviour {

	int mute;
	AudioSource aud;
	public bool playonce;
	public bool pauseonce;
	
	
	
	
	void Awake () {

	if(Time.time < 1f)
		{	
			 DontDestroyOnLoad(transform.gameObject);
		}
	}
	 void Start () {
		
	aud = gameObject.GetComponent<AudioSource>();	
	mute = PlayerPrefs.GetInt("mute");
	if(Time.time < 1f)
		{	
		
		if(mute == 0)
		{
			// When not muted at startup, the track is also started again after 4 s.
			Invoke("delay", 4f);
		}
		}
	}
	
	  void Update () {
		  
		  
	 if(Time.time < 5f)
		{
		mute = PlayerPrefs.GetInt("mute");
		
		 
		 if(mute == 0)
		 {
			 if(!playonce)
			 {
				aud.Play();
				playonce = true;
			 }
		 
		 }
		 
		 if(mute == 1)
		 {
			if(!pauseonce)
			 {
				aud.Pause();
				  pauseonce = true;
			 }
		 }
		}
	 }
	 
	 
	  public void mutevoid()
	 {
		 
		if(mute == 0)
		{
			mute = 1;
			aud.Pause();
			playonce =  false;
			PlayerPrefs.SetInt("mute", mute);
		}
		else 
		{
			mute = 0;
			aud.Play();
			pauseonce = false;
			PlayerPrefs.SetInt("mute", mute);
		}
		
	 }
	
	 void delay()
	 {
		 aud.Play();
	 }
	
}
