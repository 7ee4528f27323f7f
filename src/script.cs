/*
 * Handles in-race buttons: camera toggling, three speed presets written to the static Player.speed
 * with matching engine sounds, pausing through Time.timeScale, scene reloads and sound toggling
 * through mycam's AudioListener.
 */
using UnityEngine;
using UnityEngine.UI;
public class script : MonoBehaviour {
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
		// timeScale is global and survives scene loads, so a scene reached from the pause panel
		// would otherwise keep the 0 set by paused().
		Time.timeScale = 1;
		Screen.orientation = ScreenOrientation.LandscapeRight;
		normalspeed.Play ();

    }
	
	// Update is called once per frame
	void Update ()
	 
	
	{
        
    }
	public void camera1()
	{
		mycam.enabled = false;
	}
	public void camera2()
	{
		mycam.enabled = true;
	}
	public void speedup()
	{
		Player.speed = 250;
		highspeed.Play ();
	}
	public void speeddown()
	{
		slowspeed.Play ();
		normalspeed.Stop ();
		Player.speed = 50;

	}
	public void speednormal()
	{
		slowspeed.Stop ();
		highspeed.Stop ();
		normalspeed.Play ();
		Player.speed = 120;

	}
	public void paused()
	{
		// With timeScale 0, Time.deltaTime is 0, so movement scaled by it halts while the panel
		// shows.
		Time.timeScale = 0;
		panel.SetActive (true);
        interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();

    }
	public void played()
	{
		Time.timeScale = 1;
		panel.SetActive (false);
	}
	public void restart()
	{
		Application.LoadLevel(Application.loadedLevel);
		click.Play ();
	}
	/// <summary>
	/// Unlike played(), this leaves the pause panel active.
	/// </summary>
	public void resume()
	{
		Time.timeScale = 1;
	}
	public void mainmenu()
	{
		Application.LoadLevel("mainmenu");
	}
	public void Soundon()
	{	
		soundon.SetActive (false);
		soundoff.SetActive (true);
		mycam.GetComponent<AudioListener> ().enabled = false;
	}
	public void Soundoff()
	{	
		soundoff.SetActive (false);
		soundon.SetActive (true);
		mycam.GetComponent<AudioListener> ().enabled = true;
	}
}
