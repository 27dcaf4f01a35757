/*
 * Level-select button. Its level is the base value plus 15, 30, 45 or 60 from the stage screen
 * flags, and it is clickable only when the saved mlc is at least level minus 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelButton : MonoBehaviour {
	public int level;
	int mlc;
	
	public bool StageScreen2;
	public bool StageScreen3;
	public bool StageScreen4;
	public bool StageScreen5;
	Button btn;
	
	void Start()
	{
		
		mlc = PlayerPrefs.GetInt("mlc");
		
		btn = gameObject.GetComponent<Button>();
		
		if(StageScreen2)
		{
			level +=15;
		}
		if(StageScreen3)
		{
			level +=30;
		}
		if(StageScreen4)
		{
			level +=45;
		}
		if(StageScreen5)
		{
			level +=60;
		}
		
		// Example: base 3 on screen 2 gives level 18, which is enabled once mlc is 17 or more.
		if(mlc >= level-1)
		{
			btn.interactable = true;
		}
		else
		{
			btn.interactable = false;
		}
		
		
	}
	
	
	 /// <summary>
	 /// Saves the chosen level so the stage can read it, then loads the scene named stage plus the
	 /// number.
	 /// </summary>
	 public void GoToLevel(){
         PlayerPrefs.SetInt("level",level);
         Application.LoadLevel("stage"+ level);
     }
	
}
