/*
 * Menu mute button that toggles the saved mute flag and pauses or plays the object named Music. It
 * clears the matching MenuMusic guard so that MenuMusic's Update can act on a later change.
 */
using UnityEngine;

public class MenuMute : MonoBehaviour {

	int mute;
	AudioSource aud;
	MenuMusic mm;
	void Start()
	{
		mute= PlayerPrefs.GetInt("mute");
		GameObject mus = GameObject.Find("Music");
		
		aud= mus.GetComponent<AudioSource>();
		mm= mus.GetComponent<MenuMusic>();
	}
	
	 public void mutevoid()
	 {
		 
		if(mute == 0)
		{
			mute = 1;
			mm.playonce =  false;
			PlayerPrefs.SetInt("mute", mute);
			aud.Pause();
		}
		else 
		{
			mute = 0;
			mm.pauseonce = false;
			PlayerPrefs.SetInt("mute", mute);
			aud.Play();
		}
		
	 }
}
