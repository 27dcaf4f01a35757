/*
 * Finish-window buttons: next loads the stage after the saved level and saves that new number, and
 * loose returns to StageMenu.
 */
using UnityEngine;

public class NextButton : MonoBehaviour {
	
  public void next()
  {
	int lvl = PlayerPrefs.GetInt("level");
	Application.LoadLevel("stage" + (lvl+1));
	lvl ++;
	PlayerPrefs.SetInt("level", lvl);
	
  }
  public void loose()
  {
  	Application.LoadLevel("StageMenu");
  }
}
