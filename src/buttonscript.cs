using UnityEngine;
using UnityEngine.UI;

public class buttonscript : MonoBehaviour {

	public Text t1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Re-reads the saved run total every frame to show it.
		t1.text = PlayerPrefs.GetInt ("score").ToString();
				
	}
	public void back()
	{
		Application.LoadLevel ("mainmenu");
	}
}
