/*
 * Button handlers for an in-game screen. They turn a camera on or off and set the static
 * player2.speed to 50, 120 or 250 with a matching engine sound. They pause the game through
 * Time.timeScale while showing a panel and an interstitial ad, reload the scene or go to the main
 * menu, and mute sound by turning off the camera's AudioListener.
 */
using UnityEngine;

public class script2 : MonoBehaviour {
	public Camera mycam;
	public GameObject panel;
	public AudioSource click;
	public AudioSource slowspeed;
	public AudioSource highspeed;
	public AudioSource normalspeed;
	public GameObject soundon;
	public GameObject soundoff;
	public GameObject interstitial;
	// Use this for initialization
	void Start () 
	{
		// Time.timeScale is global and stays set across scene loads, so this undoes a pause left
		// at 0 before restart() or mainmenu().
		Time.timeScale=1;
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		normalspeed.Play();
	}
	// Update is called once per frame
	void Update () {
	
	}
	#region cam
	public void camera1()
	{
		mycam.enabled=false;
	}
	public void camera2()
	{
		mycam.enabled=true;
	}
	#endregion
	public void speedup()
	{
		player2.speed=250f;
		highspeed.Play();
	}
	public void speeddown()
	{
		slowspeed.Play();
		normalspeed.Stop();
		player2.speed=50f;
	}
	public void speednormal()
	{
		slowspeed.Stop();
		highspeed.Stop();
		normalspeed.Play();
		player2.speed=120f;
	}
	public void paused()
	{
		// Freezing the time scale stops time-scaled motion until played() or resume() sets it back
		// to 1.
		Time.timeScale=0;
		panel.SetActive(true);
		interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
	}
	public void played()
	{
		Time.timeScale=1;
		panel.SetActive(false);
	}
	public void restart()
	{
		// The scene is reloaded by its build index, so restart works in whichever level is open.
		Application.LoadLevel(Application.loadedLevel);
		click.Play();
	}
	public void resume()
	{
		Time.timeScale=1;
	}
	public void mainmenu()
	{
		Application.LoadLevel("mainmenu");
	}
	public void Soundon()
	{
		soundon.SetActive(false);
		soundoff.SetActive(true);
		// Turning off the AudioListener silences every AudioSource at once, including the speed
		// sounds, without stopping any of them.
		mycam.GetComponent<AudioListener>().enabled=false;
	}
	public void Soundoff()
	{
		soundoff.SetActive(false);
		soundon.SetActive(true);
		mycam.GetComponent<AudioListener>().enabled=true;
	}
}
