using UnityEngine;

public class Carcollider : MonoBehaviour {
	/// <summary>
	/// 0 while driving, 1 once the player's car has hit a traffic car.
	/// </summary>
	public static int collided;
	// Use this for initialization
	void Start()
	{
		collided = 0;
	}
	void OnTriggerEnter(Collider collision)
	{
		if  (collision.gameObject.tag == "playercar")
		{
			collided = 1;
		}
	}
}
