/*
 * Moves this object from horizontal touch swipes. Update stores where a touch began, and on the
 * first move more than 100 pixels away classifies it. A leftward swipe starts 0.2 seconds of
 * leftward motion; a rightward one moves right once. hasBeenSwiped allows one swipe per touch
 * until it ends.
 */
using UnityEngine;
using System.Collections;

public class SwipeControl : MonoBehaviour 
{
	private float deltaX, deltaY;
	private bool swipeSideWays;
	private float distance;
	
	private bool hasBeenSwiped;
	
	private bool swipeLeftCalled;
	
	Touch initialTouch = new Touch();
	
	private void swipeLeft()
	{
		swipeLeftCalled = true;
		// Each call starts its own timer, so overlapping swipes let the earliest timer clear the
		// flag.
		StartCoroutine(swipeLeftCalledFalse());
	}
	IEnumerator swipeLeftCalledFalse()
	{
		yield return new WaitForSeconds(0.2f);
		
		swipeLeftCalled = false;
	}
	
	void Update()
	{
		
		if(swipeLeftCalled == true)
		{
			// While the flag is set, moves -1000 × deltaTime along local x each frame.
			this.transform.Translate(new Vector3(-100, 0, 0) *Time.deltaTime*10);
		}

		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				initialTouch = touch;
			}
			else if(touch.phase == TouchPhase.Moved && !hasBeenSwiped)
			{
				// Positive deltaX means the finger moved left: starting at x=500 and now at 350
				// gives deltaX=150.
				deltaX = initialTouch.position.x - touch.position.x;
				deltaY = initialTouch.position.y - touch.position.y;
				
				// That move gives distance 150 when deltaY is 0, which passes the 100 threshold.
				distance = Mathf.Sqrt((deltaX*deltaX) + (deltaY*deltaY));
				
				swipeSideWays = 	Mathf.Abs(deltaX) > Mathf.Abs(deltaY)? true: false;
				
				if(distance > 100)
				{
					if(swipeSideWays == true && deltaX > 0)
					{
						swipeLeft();
						

						Debug.Log("Left entered");
					}
					
					else if(swipeSideWays == true && deltaX <=0)
					{
						
						// A single step of 1.5 × deltaTime, far smaller than the left motion.
						this.transform.Translate(new Vector3(15, 0, 0) *Time.deltaTime*0.1f);
						

						Debug.Log("right entered");
					}
						
					hasBeenSwiped = true;
				}
			}
			else if(touch.phase == TouchPhase.Ended)
			{
				initialTouch = new Touch();
				hasBeenSwiped = false;
			}
		}
	}
}
