/*
 * Each frame shifts MovedObject by speed and jamp in its local axes; while speed is positive,
 * touching BoostButton adds jampplus to jamp at most once per JmTimer cooldown.
 */
using UnityEngine;

public class TouchLiftMover : MonoBehaviour
{
public float jamp;
public float speed;
public float jampplus;
public float speedplus;
public GUITexture BoostButton;
public GameObject MovedObject;
float JpTimer;
float JmTimer = 0.1f;

    void Update()
    {
	
		MovedObject.transform.Translate (speed,jamp, 0);
		if (speed > 0) {
		foreach(Touch touch in Input.touches) {
		if(BoostButton.HitTest(touch.position)){
		if(JpTimer>0){
		JpTimer -=Time.deltaTime;
		}
		if(JpTimer <0){
		JpTimer = 0;
		}
		
		if(JpTimer == 0){
		jamp += jampplus;
		JpTimer +=JmTimer;
		
		}
		}
		}
	    }
    }
}
