/*
 * Shows the parent LevelButton's level number, waiting 0.3 s so the button's Start has already
 * added its stage offset.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelText : MonoBehaviour {
	GameObject parent;
	Text txt;
	LevelButton lvb;
	
	
	void Start()
	{
		parent = transform.parent.gameObject;
		lvb = parent.GetComponent<LevelButton>();
		txt = gameObject.GetComponent<Text>();
		Invoke("settxt", 0.3f);
		
		
	}
	
	void settxt()
	{
		txt.text = "" + lvb.level;
	}
}
