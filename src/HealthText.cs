/*
 * Text label that, after set finds the player 0.3 s into the level, shows every frame the player's
 * life, star count out of 3 or slow charges, according to its flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthText : MonoBehaviour
{
	Text txt;
	int life;
	int star;
	int slow;
	public bool isStar;
	public bool isLife;
	public bool isSlow;
	
	
	GameObject player;
	PlayerControll plc;
	bool start;
	void Start()
	{ 
		Invoke("set", 0.3f);
	}
	
	void set()
	{ 
		txt = gameObject.GetComponent<Text>();
		player = GameObject.Find("Player(Clone)");
		plc = player.GetComponent<PlayerControll>();
		start = true;
	}
   
   void Update () {
	// start stays false until set has run, so Update does nothing before plc and txt are assigned.
	if(start)
	{
	    if(isLife == true)
		{
		life = plc.life;
		txt.text = "" + life;
		}
		if(isStar == true)
		{
		star = plc.star;
		txt.text = "" + star+ " / 3";
		}
		if(isSlow == true)
		{
		slow = plc.slow;
		txt.text = "" + slow;
		}}}


}
