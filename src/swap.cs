/*
 * Places six car objects on six marker objects and rotates their order. count, from 1 to 6, picks
 * one arrangement. Update copies the marker positions onto the cars every frame, and swap2 moves
 * count to the next arrangement.
 */
using UnityEngine;

public class swap : MonoBehaviour {

	public GameObject car1; 
	public GameObject car2; 
	public GameObject car3; 
	public GameObject car4; 
	public GameObject car5; 
	public GameObject car6; 
	public GameObject position1; 
	public GameObject position2; 
	public GameObject position3; 
	public GameObject position4; 
	public GameObject position5;
	public GameObject position6; 
	private float f=10;
	/// <summary>
	/// Public, so the Inspector or other scripts can change it. A value outside 1 to 6 matches no
	/// branch, and the cars stay where they last were.
	/// </summary>
	public int count;
	// Use this for initialization
	void Start () 
	{
	// Overrides any count set in the Inspector, so the cars always start in the first arrangement.
	count=1;
	}
	// Update is called once per frame
	void Update () 
	{
		// Positions are reread every frame so cars follow the markers if they move.
		// Count 1 puts car1 to car6 on position3, 2, 1, 4, 5 and 6; each later count moves every
		// car one more slot along that order, car1 taking car6's slot.
		if(count==1)
		{
		car1.transform.position=position3.transform.position;
		car2.transform.position=position2.transform.position;
		car3.transform.position=position1.transform.position;
		car4.transform.position=position4.transform.position;
		car5.transform.position=position5.transform.position;
		car6.transform.position=position6.transform.position;
		}

		// Example: over counts 1 to 6, car3 sits on position1, 2, 3, 6, 5 and then 4. It returns
		// to position1 when count goes back to 1.
		if(count==2)
		{
		car1.transform.position=position6.transform.position;
		car2.transform.position=position3.transform.position;
		car3.transform.position=position2.transform.position;
		car4.transform.position=position1.transform.position;
		car5.transform.position=position4.transform.position;
		car6.transform.position=position5.transform.position;

		}
		if(count==3)
		{
		car1.transform.position=position5.transform.position;
		car2.transform.position=position6.transform.position;
		car3.transform.position=position3.transform.position;
		car4.transform.position=position2.transform.position;
		car5.transform.position=position1.transform.position;
		car6.transform.position=position4.transform.position;
		}
		if(count==4)
		{
		car1.transform.position=position4.transform.position;
		car2.transform.position=position5.transform.position;
		car3.transform.position=position6.transform.position;
		car4.transform.position=position3.transform.position;
		car5.transform.position=position2.transform.position;
		car6.transform.position=position1.transform.position;
		}
		if(count==5)
		{
		car1.transform.position=position1.transform.position;
		car2.transform.position=position4.transform.position;
		car3.transform.position=position5.transform.position;
		car4.transform.position=position6.transform.position;
		car5.transform.position=position3.transform.position;
		car6.transform.position=position2.transform.position;
		}
		if(count==6)
		{
		car1.transform.position=position2.transform.position;
		car2.transform.position=position1.transform.position;
		car3.transform.position=position4.transform.position;
		car4.transform.position=position5.transform.position;
		car5.transform.position=position6.transform.position;
		car6.transform.position=position3.transform.position;
		}
	}

	public void swap2()
	{
		// Counts below 6 simply increase by one, and 6 goes back to 1. Six calls therefore return
		// every car to the slot it started in.
		if(count==6)
		{
			count=1;
		}
		else
		{
		count++;
		}
	}
}
