/*
 * Player controller that copies saved progress from the GetPrefs object 0.5 s after Start. From 6
 * s after level load, it damps horizontal speed, caps upward speed and turns taps into jumps. A
 * hit on the object named Hit costs a life at most once a second. Running out of lives or
 * collecting three stars opens a finish window and saves progress. The UI buttons call the public
 * void methods.
 */
using UnityEngine;

public class PlayerControll : MonoBehaviour {

    public float JumpForceUp = 3500f;
    public float JumpForceSide = 1800f;
    public float DragControll = 0.9f;
    public float LeftFix = 1f;
    public float RightFix = 1.2f;
    public float MaxJumpHight = 3500f;
    public float JumpDelay = 0.3f;
    public float InvokeSide = 0.2f;
    public Transform FinishWin;
    GameObject FinishWin2;
    public float slowtime = 15f;
    
    public float Diffuclt;
   
    float LastJumpTime;

    Rigidbody2D body;
     int jumped;
     Animator anim;
	 GameObject parent;
	 bool Grounded;       //лежим на земле?
     bool donthit = false;
     bool dieonce;
	 int score;
	 int bonusscore;
	  public bool givescore;
	 public int slow;
	 public int life;
	 int Jump;
	 public int level;
	 public int star;
	 int hero;
	 int pause;
	 public int mute;
	 
     float lifetime;
	 public bool slowon;
	 AudioSource click;
	 
     public float heroAddUp;
     public float heroAddSide;

	void Start () {
	FinishWin2 = (GameObject)Resources.Load("prefab/FinishWindow2", typeof(GameObject));

	click= gameObject.GetComponent<AudioSource>();
	


    body = gameObject.GetComponent<Rigidbody2D>();
    anim = gameObject.GetComponent<Animator>();
	
   
	// Waiting 0.5 s means prefs copies fields that GetPrefs has already filled from PlayerPrefs.
	Invoke("prefs",0.5f);
   
    
	
	}
	void prefs()
	{
	
    GameObject prefsObject = GameObject.Find("GetPrefs");
    GetPrefs gpr= prefsObject.GetComponent<GetPrefs>();
	
	score = gpr.score;
	slow= gpr.slow;
	life= gpr.life;
	// A saved life of 0 or less is raised to 1, so every level starts with at least one life.
	if(life <1)
	{
		life =1;
	}
	
	Jump= gpr.jump;
	level= gpr.level;
	mute= gpr.mute;
	hero = gpr.hero;

	}
     public void slowvoid()
	 {
		click.Play();
		 // Every press plays the click, but only with a charge left does it spend one and turn on
		 // slowon for slowtime seconds. Boxes read slowon when they spawn.
		 if(slow >=1)
		 {
			  slow --;
		      slowon = true;
		     Invoke("slowoff", slowtime);
		 }
	 }
	 void slowoff()
	 {
		 slowon= false;
	 }
	 
	 public void backvoid()
	 {
		click.Play();
		PlayerPrefs.SetInt("score", score);
	 	PlayerPrefs.SetInt("slow", slow);
	 	PlayerPrefs.SetInt("life", life);
	 	PlayerPrefs.SetInt("jump", Jump);
 	 	PlayerPrefs.SetInt("level", level);
	 	PlayerPrefs.SetInt("mute", mute); 
		Application.LoadLevel("MainMenu");
	 }
	 /// <summary>
	 /// Only flips and saves the flag; MusicScript notices the change in its own Update.
	 /// </summary>
	 public void mutevoid()
	 {
		 
		if(mute == 0)
		{
			mute = 1;
			PlayerPrefs.SetInt("mute", mute); 
		}
		else 
		{
			mute = 0;
			PlayerPrefs.SetInt("mute", mute); 
		}
		
	 }
	 /// <summary>
	 /// Toggles Time.timeScale between 0 and 1, which also freezes physics and any pending Invoke
	 /// while paused.
	 /// </summary>
	 public void pausevoid()
	 {
		 click.Play();
		if(pause == 0)
		{
			Time.timeScale = 0;
			pause = 1;
		}
		else 
		{
			Time.timeScale = 1;
			pause = 0;
		}
		
	 }

	void Update()
	{
	 
    if(Time.timeSinceLevelLoad > 6f)            //если времени прошло с начала загрузки уровня больше 6
    {jump();}
    // dieonce lets the lose window and the save happen once, and donthit stops further life loss
    // for the rest of the level.
    if(life <= 0 && Time.timeSinceLevelLoad > 5f && dieonce == false)                          //если жизни закончились
    {
	   dieonce = true;
	   Instantiate(FinishWin2, transform.position, transform.rotation ); 
     donthit=true;
	  PlayerPrefs.SetInt("slow", slow); 
 	 PlayerPrefs.SetInt("life", life); 
 	PlayerPrefs.SetInt("jump", Jump); 
 	 PlayerPrefs.SetInt("level", level); 
	 PlayerPrefs.SetInt("mute", mute); 
    }
       
      // givescore lets the win window and the save happen once, and donthit stops further hits
      // from costing lives.
      if(star >= 3 && givescore == false)
    {    donthit=true;
	   Instantiate(FinishWin, transform.position, transform.rotation ); 
	  givescore = true;
	  score += bonusscore;
	    PlayerPrefs.SetInt("slow", slow); 
 	 PlayerPrefs.SetInt("life", life); 
 	PlayerPrefs.SetInt("jump", Jump); 
 	 PlayerPrefs.SetInt("level", level); 
	 PlayerPrefs.SetInt("mute", mute); 
    }
    }

     void jump()
     {
		 Vector2 heroV = body.velocity;
         // This runs every frame, so with DragControll 0.9 horizontal speed drops to 90% each
         // frame; for example, 100 becomes 90 and then 81.
         heroV.x = heroV.x * DragControll;
         
	    if (heroV.y > MaxJumpHight) {               //если велосити больше заданноё скорости, то устанавливаем на заданный лимит
            heroV.y = MaxJumpHight;
        }
		
        body.velocity = heroV;
		
        // Grounded becomes true again only through a collision with a ground, box or box2 surface.
        if (Input.GetMouseButtonDown(0) && Grounded == true)      
		{

          if(Time.time > LastJumpTime + JumpDelay   ){

             // Turns the tap into world coordinates, and only taps with world y between 29 and 210
             // start a jump.
             Vector2 pos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x , Camera.main.ScreenToWorldPoint(Input.mousePosition).y );

              if(pos.y > 29f && pos.y < 210 )
              {    jumped = 1;
		          anim.SetInteger("jumped",jumped);
		          LastJumpTime = Time.time;        
		        
                     Grounded =false;
                    // A tap exactly at x 200 matches neither branch, so no force is added even
                    // though the animation, timer and Grounded have already changed.
                    if(pos.x > 200f )
                     {
                         body.AddForce(new Vector2(0f, JumpForceUp + heroAddUp));
                         Invoke("right", InvokeSide);
                     }
                     if(pos.x < 200f )
                     {
                         body.AddForce(new Vector2(0f, JumpForceUp + heroAddUp));
                         Invoke("left", InvokeSide);
                     }
              }
         }
     }
     }
     
   void left()
   {
       // The side push comes InvokeSide seconds after the upward force, and LeftFix and RightFix
       // scale each side. With the defaults and no hero bonus, left gives -1800 and right gives
       // 1800 × 1.2 = 2160.
       body.AddForce(new Vector2((-JumpForceSide - heroAddSide)*LeftFix,0));
   }
   void right()
   {
      body.AddForce(new Vector2((JumpForceSide +heroAddSide)*RightFix,0));
   }
   void setherobonus()
   {
   }
   
    /// <summary>
    /// Landing on any of the three surface tags allows jumping again and sets the animator's jumped
    /// value to -1.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collider)
	 {
	 	if(collider.gameObject.tag == "ground" || collider.gameObject.tag == "box" || collider.gameObject.tag == "box2")
		{
            Grounded = true;
          jumped = -1;
		  anim.SetInteger("jumped",jumped);
			
		 }
	
	 }
     
    
    void OnTriggerEnter2D(Collider2D collider)
    {
     
          // lifetime holds the time of the last hit, so repeated triggers within 1 s cost only one
          // life.
          if(collider.gameObject.name == "Hit" && Time.time > lifetime + 1f && donthit == false)
           {
            lifetime = Time.time; 
            life--;
           }
      }
     
}
