/*
 * Tracks one touch at a time as a swipe: the first touch to begin sets the tracked index and start
 * position. Movement then measures the offset on the dominant axis, and past minSwipeDist either
 * way tracking is reset. Ending or cancelling the tracked touch also resets it, so the next touch
 * can start a new swipe.
 */
using UnityEngine;

public class Swaping1 : MonoBehaviour {

	/// <summary>
	/// -1 means no touch is being tracked.
	/// </summary>
	int swipeIndex = -1;
	public Vector2 startPos = new Vector2(0.0f,0.0f);
	public float minSwipeDist;
	public float UpSwape;
	public float DownSwape;
	public float LeftSwape;
	public float RightSwape;
	
	
	void Start () 
	{
	}
	
	public void swipe()
	{
		for(int i=0; i<Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			switch (touch.phase)
			{
			case TouchPhase.Began:
				if(swipeIndex == -1)
				{
					swipeIndex = i;
					startPos = touch.position;
				}
				break;
				
			case TouchPhase.Moved:	
				if(i == swipeIndex)
				{
					Vector2 direction = touch.position - startPos;
					// Vertical when |dy| exceeds |dx|; e.g. start (0,0), now (30,80), minSwipeDist
					// 50 gives vertical, and 80 > 50 resets.
					if(Mathf.Abs(direction.x) < Mathf.Abs(direction.y))
					{
						if(touch.position.y - startPos.y > minSwipeDist)
						{
							swipeIndex = -1;
						}
						
						else if(touch.position.y - startPos.y < -minSwipeDist)
						{
							swipeIndex = -1;
						}
					}
					
					//Swiping left/right
					else if (touch.position.x - startPos.x < -minSwipeDist) 
					{ 
						swipeIndex = -1;
					}
					
					else if (touch.position.x - startPos.x > minSwipeDist)
					{		
						swipeIndex = -1;
					}
					
				}
				break;
				
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				// Only the tracked touch clears the index; other touches ending leave it alone.
				if(i == swipeIndex)
				{
					swipeIndex = -1;
				}
				break;
				
			}
		}
	}
	void Update()
	{
		swipe ();
	}
}
