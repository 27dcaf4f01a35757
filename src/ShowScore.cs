/*
 * Text label that rereads the saved score from PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowScore : MonoBehaviour
{
	Text txt;
	
	void Start()
	{ 
	
		txt = gameObject.GetComponent<Text>();
	}
	
	 void Update()
	{    
	
		 txt.text = "" + PlayerPrefs.GetInt("score");
		 
    }

}
