/*
 * Row trigger that counts the box-tagged objects entering it. Every 13 s, after a 10 s wait in
 * each run, it picks a random column value into Rx and drops one bomb from resources at this
 * object's x and y 263, but only once the count has passed 30.
 */
using UnityEngine;
using System.Collections;

public class RowScript70 : MonoBehaviour
{
	public GameObject Bomb;
	 int count;
	int level;
	 
	 float Xone = 143f;
	 float Xtwo = 158f;
	 float Xthree = 173f;
	 float Xfour = 188f;
	 float Xfive = 203f;
	 float Xsix = 218f;
      float Xseven = 233f;
	  float Xeight = 248f;
	  
	  
	  float Ywarning= 193f;
	  float Yone = 243f;
	  float Ytwo = 258f;
	  float Ythree= 273f;
	  float Yfour= 288f;
	  float Yfive= 303f;
      float Ysix= 218f;
	  float Yseven= 333f;
	  float Yeight= 248f;
	  
	 
	 float Rx,Rx1,Rx2,Rx3,Rx4;
	 int Ry;
	
	
	
	void Start()
	{ 
		level = PlayerPrefs.GetInt("level");
		Bomb = (GameObject)Resources.Load("prefab/Bomb", typeof(GameObject));
		
		StartCoroutine("row1", 7f);
	}
	
	IEnumerator row1(float someParameter)
	 {  yield return new WaitForSeconds(10f);
	 
	        randomvoid();
		
		    // count is never reset here, so once more than 30 boxes have entered, every run drops
		    // a bomb.
		    if(count >30 )
			     Instantiate(Bomb, new Vector3(transform.position.x,263f,1), transform.rotation);
			    
		      
	    
	  
        // Restarting after 3 s plus the 10 s wait gives a 13 s cycle.
        Invoke("row1void", 3f);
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
	   void randomvoid()
	 {
		 // The integer overload of Random.Range excludes its maximum, so Rx is 1 to 7 and maps to
		 // 143 through 233 in steps of 15.
		 Rx = Random.Range(1,8);
		 

         if(Rx ==1){Rx = Xone;}
         if(Rx ==2){Rx = Xtwo;}
         if(Rx ==3){Rx = Xthree;}
         if(Rx ==4){Rx = Xfour;}
         if(Rx ==5){Rx = Xfive;}
         if(Rx ==6){Rx = Xsix;}
         if(Rx ==7){Rx = Xseven;}
         if(Rx ==8){Rx = Xeight;}
	
	 }
}
