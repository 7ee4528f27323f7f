using UnityEngine;

public class othercars2 : MonoBehaviour {
	public Transform targetCube;
	public float speed;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Carcollider.collided == 0) 
		{
			// Orbits the opposite way to othercars by using Vector3.up.
			transform.RotateAround (targetCube.transform.position, Vector3.up, speed * Time.deltaTime);
		}
	}
}
