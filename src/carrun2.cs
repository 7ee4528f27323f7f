using UnityEngine;

public class carrun2 : MonoBehaviour {

	public float speed;
	public AudioSource p;
	// Use this for initialization
	void Start () 
	{p.Play ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves along its own local back axis at speed units per second.
		gameObject.transform.Translate (Vector3.back * speed * Time.deltaTime);
		// The first call already schedules removal about five seconds after the car's first frame.
		Destroy (gameObject, 5f);
	}
}
