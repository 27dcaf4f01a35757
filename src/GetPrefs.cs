/*
 * Loads the saved progress values into public fields, which PlayerControll copies later, and
 * spawns the chosen hero prefab at x 142. The spawn height is 250 unless level 34 or 38 sets
 * another. Hero 0 picks player1 and heroes 2 to 5 pick player2 to player5; any other value spawns
 * no player.
 */
using UnityEngine;

public class GetPrefs : MonoBehaviour
{
    public int score;
	public int slow;
	public int life;
	public int jump;
	public int level;
	public int mute;
	public int hero;
	public Transform player1;
	public Transform player2;
	public Transform player3;
	public Transform player4;
	public Transform player5;
	
	 float playerY = 250;

	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run reads hero 0 and spawns
		// player1.
		score= PlayerPrefs.GetInt("score");
		slow= PlayerPrefs.GetInt("slow");
		life= PlayerPrefs.GetInt("life");
		jump= PlayerPrefs.GetInt("jump");
		level= PlayerPrefs.GetInt("level");
		mute= PlayerPrefs.GetInt("mute");
		hero= PlayerPrefs.GetInt("hero");
		
		if(level == 34)
		{
			playerY = 120;
		}
		if(level == 38)
		{
			playerY = 200;
		}
		
		if(hero == 0)
		{
			Instantiate(player1, new Vector3(142, playerY, 0f), transform.rotation );
		}
		if(hero == 2)
		{
			Instantiate(player2, new Vector3(142, playerY, 0f), transform.rotation );
		}
		if(hero == 3)
		{
			Instantiate(player3, new Vector3(142, playerY, 0f), transform.rotation);
		}
		if(hero == 4)
		{
			Instantiate(player4, new Vector3(142, playerY, 0f), transform.rotation );
		}
		if(hero == 5)
		{
			Instantiate(player5, new Vector3(142, playerY, 0f), transform.rotation);
		}
		
	}
	
	 void Update()
	{
		
	}

}
