/*
 * Runs a level-select screen. Each frame, Update reads the PlayerPrefs keys cup2, cup5, cup8 and
 * so on up to cup23. When a key holds 1, it hides one lock and its name overlay and makes the next
 * level button interactable, so levels 2 to 9 each depend on one key. Each loadlevel handler saves
 * its level number under "level", shows the loading screen, starts the matching scene and sets
 * clicked. Setting clicked starts a timed cycle through three loading indicators in Update.
 * loadingscene switches the same indicators by count.
 */
using UnityEngine;
using UnityEngine.UI; 
public class selectlevel : MonoBehaviour {
	public GameObject loading1;
	public GameObject loading2;
	public GameObject loading3;
	int count;
	private bool clicked;
	public AudioSource music;
	public AudioSource click;
	public Selectable level2;
	public Selectable level3;
	public Selectable level4;
	public Selectable level5;
	public Selectable level6;
	public Selectable level7;
	public Selectable level8;
	public Selectable level9;
	public GameObject lock1;
	public GameObject levelname1;
	public GameObject lock2;
	public GameObject levelname2;
	public GameObject lock3;
	public GameObject levelname3;
	public GameObject lock4;
	public GameObject levelname4;
	public GameObject lock5;
	public GameObject levelname5;
	public GameObject lock6;
	public GameObject levelname6;
	public GameObject lock7;
	public GameObject levelname7;
	public GameObject lock8;
	public GameObject levelname8;
	/// <summary>
	/// Seconds since a level button was pressed; Update uses it to time the indicator cycle.
	/// </summary>
	private float time;
	public GameObject loadingscreen;
	void Start()
	{
		clicked=false;
		music.Play();
	}
	void Update()
	{
		if(clicked==true)
		{
			// Starts from 0, so nothing changes for the first 3 seconds. Then loading1 appears at
			// 3 s, loading2 at 6 s and loading3 at 9 s, when time is reset to 1. After the reset,
			// each full cycle takes 8 seconds.
			time=time+Time.deltaTime;
			Debug.Log(time.ToString());
			// The checks are not exclusive and the later ones win. At time 7, both the >3 and >6
			// blocks run, and loading2 is the one left showing.
			if(time>3)
			{
				loading1.SetActive(true);
				loading2.SetActive(false);
				loading3.SetActive(false);
			}
			if(time>6)
			{
				loading1.SetActive(false);
				loading2.SetActive(true);
				loading3.SetActive(false);
			}
			if(time>9)
			{
				loading1.SetActive(false);
				loading2.SetActive(false);
				loading3.SetActive(true);
				time=1;
			}
		}
		// GetInt returns 0 for a key that was never saved, so the level stays locked until its key
		// is set to 1. Nothing here locks a level again.
		if(PlayerPrefs.GetInt("cup2")==1)
		{
			lock1.SetActive(false);
			levelname1.SetActive(false);
			level2.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup5")==1)
		{
			lock2.SetActive(false);
			levelname2.SetActive(false);
			level3.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup8")==1)
		{
			lock3.SetActive(false);
			levelname3.SetActive(false);
			level4.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup11")==1)
		{
			lock4.SetActive(false);
			levelname4.SetActive(false);
			level5.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup14")==1)
		{
			lock5.SetActive(false);
			levelname5.SetActive(false);
			level6.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup17")==1)
		{
			lock6.SetActive(false);
			levelname6.SetActive(false);
			level7.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup20")==1)
		{
			lock7.SetActive(false);
			levelname7.SetActive(false);
			level8.interactable=true;
		}
		if(PlayerPrefs.GetInt("cup23")==1)
		{
			lock8.SetActive(false);
			levelname8.SetActive(false);
			level9.interactable=true;
		}

		
	}
	public void loadingscene()
	{
		// Only count values 1, 3 and 5 change the indicators; any other value leaves them as they
		// are.
		if(count==1)
		{
			loading1.SetActive(true);
			loading2.SetActive(false);
			loading3.SetActive(false);
		}
		if(count==3)
		{
			loading1.SetActive(false);
			loading2.SetActive(true);
			loading3.SetActive(false);
		}
		if(count==5)
		{
			loading1.SetActive(false);
			loading2.SetActive(false);
			loading3.SetActive(true);
		}
	}
	public void loadlevel1()
	{
		// Levels 1 to 9 open the scenes level1, level1_1, level1_2, level3, level3_1, level3_2,
		// level2, level2_1 and level2_2, in that order. The saved number, not the scene name, is
		// what goes into "level".
		PlayerPrefs.SetInt("level",1);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level1");
		click.Play ();
		clicked=true;
	}
	public void loadlevel2()
	{
		PlayerPrefs.SetInt("level",2);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level1_1");
		click.Play ();
		clicked=true;
	}
	public void loadlevel3()
	{
		PlayerPrefs.SetInt("level",3);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level1_2");
		click.Play ();
		clicked=true;
	}
	public void loadlevel4()
	{
		PlayerPrefs.SetInt("level",4);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level3");
		click.Play ();
		clicked=true;
	}
	public void loadlevel5()
	{
		PlayerPrefs.SetInt("level",5);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level3_1");
		click.Play ();
		clicked=true;
	}
	public void loadlevel6()
	{
		PlayerPrefs.SetInt("level",6);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level3_2");
		click.Play ();
		clicked=true;
	}
	public void loadlevel7()
	{
		PlayerPrefs.SetInt("level",7);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level2");
		click.Play ();
		clicked=true;
	}
	public void loadlevel8()
	{
		PlayerPrefs.SetInt("level",8);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level2_1");
		click.Play ();
		clicked=true;
	}
	public void loadlevel9()
	{
		PlayerPrefs.SetInt("level",9);
		loadingscreen.SetActive(true);
		Application.LoadLevel("level2_2");
		click.Play ();
		clicked=true;
	}
	public void back()
	{
		Application.LoadLevel("mainmenu");
		click.Play ();
	}
}
