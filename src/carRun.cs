/*
 * Each frame adds elapsed time, and past 5 seconds it spawns a copy of car at carpostion and
 * restarts the timer.
 */
using UnityEngine;

public class carRun : MonoBehaviour {

	public Rigidbody car;
	public Transform carpostion;
	public Rigidbody carclone;
	private float t;

	void Start () {
		t = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		t = t + Time.deltaTime;
		if (t > 5f) 
		{
			carclone=Instantiate(car, carpostion.position, carpostion.rotation) as Rigidbody;
			t=0f;
				}
	}
}
