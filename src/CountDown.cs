/*
 * Moves itself under the object named Canvas, then each frame fades and grows the text and
 * recolours it using whichever colour flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floating text that grows, fades its alpha and removes itself after DestroyTime.
/// </summary>
public class CountDown : MonoBehaviour
{
	Text txt;
	  public float DestroyTime = 2f;
	 float g = 1;
	 float alpha = 1;
	 public float ChangeSpeed = 1f;
	 float bDirection;
	 float gDirection;
	
	 public bool ifred;
	 public bool iforange ;
	 public bool ifyellow;
	 public bool ifblack;
	
	void Start()
	{ 
		GameObject cav = GameObject.Find("Canvas");
		gameObject.transform.parent = cav.transform;
		
		Invoke("destroy", DestroyTime);
		txt = gameObject.GetComponent<Text>();
	}
	 void Update () {
      // With ChangeSpeed 1, alpha goes from 1 to 0 in one second, before the default DestroyTime
      // of 2 s ends.
      alpha -= Time.deltaTime * ChangeSpeed;

         Vector3 sc = transform.localScale;
		 sc.x += Time.deltaTime * ChangeSpeed;
		 sc.y += Time.deltaTime * ChangeSpeed;
	     transform.localScale = sc;

      // Each set flag overwrites txt.color in turn, so if several flags are set, the last one
      // checked wins.
      if (ifred == true)
      {
	      txt.color = new Color(1, 0f, 0, alpha);
      }

      if (iforange == true)
      {
	      txt.color = new Color(1, (148/255f), 0, alpha);
      }
      if (ifyellow == true)
      {
	      txt.color = new Color(236/255f, 1, 0, alpha);
      }
      if (ifblack == true)
      {
	      txt.color = new Color(0, 0, 0, alpha);
      }
   
	 

   }

    void destroy()
	{
		Destroy(gameObject);
	}
}
