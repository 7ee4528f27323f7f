using UnityEngine;

public class othercars : MonoBehaviour {
	public Transform targetCube;
	public float speed;
	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Traffic stops for good once the player has crashed, since only collided == 0 moves it.
		if (Carcollider.collided == 0) 
		{
			transform.RotateAround (targetCube.transform.position, Vector3.down, speed * Time.deltaTime);
		}
	}
}
