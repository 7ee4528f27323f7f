using UnityEngine;

public class Cashcollider : MonoBehaviour {
	/// <summary>
	/// Set when the player's car picks up cash; Player and player2 count it and clear it.
	/// </summary>
	public static bool collided;
	void OnTriggerEnter(Collider collision)
	{
		if  (collision.gameObject.tag == "playercar")
		{
			collided = true;
			Destroy (gameObject);
		}
	}
}
