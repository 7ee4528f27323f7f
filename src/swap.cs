using UnityEngine;

/// <summary>
/// Places six cars on six marker objects each frame, and the layout depends on count (1 to 6).
/// </summary>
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
	private float x;
	private float y;
	private float z;
	private float x1;
	private float y1;
	private float z1;
	private float x2;
	private float y2;
	private float z2;
	private float x3;
	private float y3;
	private float z3;
	private float x4;
	private float y4;
	private float z4;
	private float x5;
	private float y5;
	private float z5;
	private float f=10;
	public int count;
	// Use this for initialization
	void Start () 
	{
	count=1;
	}
	// Update is called once per frame
	void Update () 
	{
		// Positions are reread every frame so cars follow the markers if they move.
		x=position1.transform.position.x;
		y=position1.transform.position.y;
		z=position1.transform.position.z;
		x1=position2.transform.position.x;
		y1=position2.transform.position.y;
		z1=position2.transform.position.z;
		x2=position3.transform.position.x;
		y2=position3.transform.position.y;
		z2=position3.transform.position.z;
		x3=position4.transform.position.x;
		y3=position4.transform.position.y;
		z3=position4.transform.position.z;
		x4=position5.transform.position.x;
		y4=position5.transform.position.y;
		z4=position5.transform.position.z;
		x5=position6.transform.position.x;
		y5=position6.transform.position.y;
		z5=position6.transform.position.z;
		// Count 1 puts car1 to car6 on position3, 2, 1, 4, 5 and 6; each later count moves every
		// car one more slot along that order, car1 taking car6's slot.
		if(count==1)
		{
		car1.transform.position=new Vector3(x2,y2,z2);
		car2.transform.position=new Vector3(x1,y1,z1);
		car3.transform.position=new Vector3(x,y,z);
		car4.transform.position=new Vector3(x3,y3,z3);
		car5.transform.position=new Vector3(x4,y4,z4);
		car6.transform.position=new Vector3(x5,y5,z5);
		}

		if(count==2)
		{
		car1.transform.position=new Vector3(x5,y5,z5);
		car2.transform.position=new Vector3(x2,y2,z2);
		car3.transform.position=new Vector3(x1,y1,z1);
		car4.transform.position=new Vector3(x,y,z);
		car5.transform.position=new Vector3(x3,y3,z3);
		car6.transform.position=new Vector3(x4,y4,z4);

		}
		if(count==3)
		{
		car1.transform.position=new Vector3(x4,y4,z4);
		car2.transform.position=new Vector3(x5,y5,z5);
		car3.transform.position=new Vector3(x2,y2,z2);
		car4.transform.position=new Vector3(x1,y1,z1);
		car5.transform.position=new Vector3(x,y,z);
		car6.transform.position=new Vector3(x3,y3,z3);
		}
		if(count==4)
		{
		car1.transform.position=new Vector3(x3,y3,z3);
		car2.transform.position=new Vector3(x4,y4,z4);
		car3.transform.position=new Vector3(x5,y5,z5);
		car4.transform.position=new Vector3(x2,y2,z2);
		car5.transform.position=new Vector3(x1,y1,z1);
		car6.transform.position=new Vector3(x,y,z);
		}
		if(count==5)
		{
		car1.transform.position=new Vector3(x,y,z);
		car2.transform.position=new Vector3(x3,y3,z3);
		car3.transform.position=new Vector3(x4,y4,z4);
		car4.transform.position=new Vector3(x5,y5,z5);
		car5.transform.position=new Vector3(x2,y2,z2);
		car6.transform.position=new Vector3(x1,y1,z1);
		}
		if(count==6)
		{
		car1.transform.position=new Vector3(x1,y1,z1);
		car2.transform.position=new Vector3(x,y,z);
		car3.transform.position=new Vector3(x3,y3,z3);
		car4.transform.position=new Vector3(x4,y4,z4);
		car5.transform.position=new Vector3(x5,y5,z5);
		car6.transform.position=new Vector3(x2,y2,z2);
		}
	}

	public void swap2()
	{
		// Cycles count through 1 to 6 and wraps from 6 back to 1, so a seventh press matches the
		// first.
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
