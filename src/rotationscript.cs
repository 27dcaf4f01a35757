/*
 * Sets the Z rotation every frame, starting from Zstart, with X and Y fixed.
 */
using UnityEngine;

public class rotationscript : MonoBehaviour {
	float Z;
	public float rotspeed;
	public float enabledirections;
	
	public float maxangle;
	public float minangle;
	float directionz;
	Transform axeparent;
	public float Zstart;
	public float rotationX;
	public float rotationY;
	// Use this for initialization
	void Start () {
		Z = Zstart;
	}
	
	// Update is called once per frame
	void Update () {
		// When positive, Z swings between minangle and maxangle and reverses past either.
		// Otherwise it turns rotspeed per frame, so speed follows frame rate.
		if(enabledirections>0){
			if(Z>maxangle){
				directionz=1;
			}
			if(Z<minangle){
				directionz=0;
			}
			
			if(directionz == 1){
				Z-=rotspeed;
			}
			if(directionz == 0){
				Z+=rotspeed;
			}
		}
		else {
			Z-=rotspeed;
		}
		transform.rotation =  Quaternion.Euler (rotationX,rotationY,Z);
	}
}
