/*
 * Row trigger that counts the box-tagged objects entering it and drops bombs loaded from
 * resources. Each run waits 10 s. On levels 16 to 18 it drops one bomb at y 243 once more than 3
 * boxes have been counted; elsewhere it drops two bombs, at y 243 and 263, once more than 6 have
 * been counted. The count resets only when bombs drop.
 */
using UnityEngine;
using System.Collections;

public class RowScript : MonoBehaviour
{
	public GameObject Bomb;
	 int count;
	int level;
	
	void Start()
	{ 
		level = PlayerPrefs.GetInt("level");
		Bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		
		StartCoroutine("row1", 7f);
	}
	
	IEnumerator row1(float someParameter)
	 {  yield return new WaitForSeconds(10f);
	 
	 
		if(level == 16 || level == 17 || level == 18 ) 
		{
		    if(count>3)
		       {
			     Instantiate(Bomb, new Vector3(transform.position.x,243f,1), transform.rotation);
			     count = 0;
		       }
	    }
	    else{
	   if(count>6)
		{
		Instantiate(Bomb, new Vector3(transform.position.x,243f,1), transform.rotation);
		Instantiate(Bomb, new Vector3(transform.position.x,263f,1), transform.rotation);
		 count=0;}}
        // The next run starts 0.5 s later and waits its own 10 s, so the checks repeat every 10.5
        // s.
        Invoke("row1void", 0.5f);
	 }
	   void row1void()
	 { 
		 StartCoroutine("row1", 0f);
	 }
	 
	 void OnTriggerEnter2D(Collider2D collider)
	 {
	 
	 
	 	if(collider.gameObject.tag == "box")
		{
			count+=1;
		}
		Debug.Log(count);
	 }
}
