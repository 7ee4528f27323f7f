using UnityEngine;

public class enemycar2 : MonoBehaviour {

	public Transform targetCube;
	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Stops circling once a crash is reported, so the traffic freezes along with the player.
		if (Carcollider.collided == 0) {
			transform.RotateAround (targetCube.transform.position, Vector3.up, speed*Time.deltaTime);
		}

				}
}
