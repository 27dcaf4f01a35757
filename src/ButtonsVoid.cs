/*
 * Forwards mute, pause, slow and back button presses to the player's PlayerControll. That
 * controller is found by name 0.3 s after Start, so the buttons work only once sets has run.
 */
using UnityEngine;

public class ButtonsVoid : MonoBehaviour
 {   
	 private GameObject Player;
	 private PlayerControll plc;
	 
	private void Start()
	{
		Invoke("sets",0.3f);
	}
	private void sets()
	{ 
	  
		Player = GameObject.Find("Player(Clone)");
		plc= Player.GetComponent<PlayerControll>();
	}

	  public void mute()
	 {
		plc.mutevoid();
	 }
	 
	  public void pause()
	 {
		 plc.pausevoid();
	 }
	 
	  public void slow()
	 {
		 plc.slowvoid();
	 }
	  public void back()
	 {
		 plc.backvoid();
	 }


}
