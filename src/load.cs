using UnityEngine;

public class load : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Until "clicked" holds 2 this runs on every start, so the car flags and the selected car
		// are rewritten each launch, not only the first one.
		if (PlayerPrefs.GetInt ("clicked") != 2) 
		{
			PlayerPrefs.SetInt ("carpurchased2", 1);
			PlayerPrefs.SetInt ("carpurchased3", 1);
			PlayerPrefs.SetInt ("carpurchased4", 1);
			PlayerPrefs.SetInt ("carpurchased5", 1);
			PlayerPrefs.SetInt ("carpurchased6", 1);
			PlayerPrefs.SetInt("selected",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
