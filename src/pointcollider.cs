using UnityEngine;

public class pointcollider : MonoBehaviour {
	public static int addpoint;
	// Use this for initialization
	void Awake () 
	{
		// Set in Awake so the rate applies before any Start runs; 300 is only an upper cap.
		Application.targetFrameRate = 300;
	}
	void Start()
	 
	{
		
		addpoint = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnTriggerEnter(Collider collision)
	{
		
		if  (collision.gameObject.tag == "playercar")
		{
			
			// Static flag consumed and cleared by Player.Update or player2.Update; extra hits before
			// then merge into one point.
			addpoint = 1;

		}
	}
}
