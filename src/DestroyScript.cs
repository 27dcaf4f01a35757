/*
 * Tints a sprite by swinging its green and blue channels up and down at ChangeSpeed per second,
 * then destroys the object after DestroyTime.
 */
using UnityEngine;

public class DestroyScript : MonoBehaviour
{
	 public float DestroyTime = 1f;
	SpriteRenderer rend;
	 float g = 1;
	 float b = 1;
	 public float ChangeSpeed = 1f;
	 float bDirection;
	 float gDirection;
	
	void Start()
	{ 
		Invoke("destroy", DestroyTime);
		rend = gameObject.GetComponent<SpriteRenderer>();
	}
	 void Update () {
	   // Direction 0 means rising and 1 means falling. g and b start at 1, above 0.95, so the
	   // first frame sets them falling until they drop below 0.5, and then they rise again.
	   if (g < 0.5f ) {
            gDirection = 0;
        }
        if (g > 0.95f) {
            gDirection = 1;
        }  

		if (b < 0.5f ) {
            bDirection = 0;
        }
        if (b > 0.95f) {
            bDirection = 1;
        }  

        //Modify the color

	   if (bDirection == 0)
		{
			b += ChangeSpeed * Time.deltaTime ;
            
        }
        else  
		{
            b -= ChangeSpeed * Time.deltaTime;
           }
		   
		   if (gDirection == 0)
		{
			g += ChangeSpeed * Time.deltaTime;
            
        }
        else 
		{
            g -= ChangeSpeed * Time.deltaTime;
          }
	 
		rend.color = new Color(255f, g, b, 255);

   }

    void destroy()
	{
		Destroy(gameObject);
	}
}
