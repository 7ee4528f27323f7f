/*
 * Drives the main menu: buttons load the level-select or garage scenes, open store pages, quit,
 * and toggle sound. Sound state lives in the static audioon flag, which player2.Start reads to
 * mute its camera listener, and Start resets it to true whenever the menu loads. The two sound
 * handlers swap which of soundon and soundoff is active, so only one toggle button shows at a
 * time.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public AudioListener audio;
	public static bool audioon;
	public GameObject soundon;
	public GameObject soundoff;
	public Camera playercamera;
	public GameObject loadingimage;
	public AudioSource clicksound;
	public GameObject policecarobject;
	public GameObject banner;
	// Use this for initialization
	void Start () {
		soundoff.SetActive (false);
		audioon = true;
		Screen.orientation = ScreenOrientation.LandscapeRight;
		banner.GetComponent<AdmobVNTIS>().showBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play()
	{
		loadingimage.SetActive(true);
		policecarobject.SetActive (false);
		Application.LoadLevel("selectlevel");
		clicksound.Play();
	}
	public void garage()
	{
		Application.LoadLevel("garage");
		clicksound.Play();
	}
	public void RateUs()
	{
		clicksound.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Welredex.loopdrivehotpursuit");
		
	}
	public void MoreGames()
	{
		clicksound.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalveza");
		
	}
	public void Exit()
	{
		Application.Quit();
		clicksound.Play();
	}
	public void Garage()
	{
		Application.LoadLevel("garage");
		clicksound.Play();
		// Only this handler, not garage(), stores clicked = 2, which makes load.Start skip
		// resetting the car purchase keys on later loads.
		PlayerPrefs.SetInt ("clicked", 2);
	}
	public void Soundon()
	{	
		audio.enabled = false;
		soundon.SetActive (false);
		soundoff.SetActive (true);
		audioon = false;
		playercamera.GetComponent<AudioListener> ().enabled = false;
		
	}
	public void Soundoff()
	{	
		audio.enabled = true;
		soundoff.SetActive (false);
		soundon.SetActive (true);
		audioon = true;
		playercamera.GetComponent<AudioListener> ().enabled = true;
		
	}
}
