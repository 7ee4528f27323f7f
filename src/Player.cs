/*
 * Drives the player car around targetCube while Carcollider.collided is 0, adding pickups
 * signalled through pointcollider.addpoint to the shared points counter. When collided becomes 1
 * it shows the explosion once and loads the Gameover scene after two seconds. Cash pickups
 * signalled by Cashcollider.collided raise the run and lifetime scores. Those scores are saved to
 * PlayerPrefs, and the best score for the current level is overwritten when the run beats the best
 * read at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour {

	public Transform targetCube;
	public Camera playercamera;
	/// <summary>
	/// Degrees per second for RotateAround; static, so every instance shares it, and Start resets
	/// it to 90.
	/// </summary>
	public static float speed;
	public Text score;
	private int totalscore;
	private int runscore;
	private int scorecheck;
	private int scorecheck2;
	private int scorecheck3;
	private int scorecheck4;
	private int scorecheck5;
	private int scorecheck6;
	private int scorecheck7;
	private int scorecheck8;
	private int scorecheck9;
	private float time;
	private  bool addheck;
	/// <summary>
	/// Static, so cardisplay can read it to decide when more cars appear; Start resets it to 0.
	/// </summary>
	public static int points;
	public GameObject explosion;
	public AudioSource explosionsound;
	public AudioSource racesound;

	void Start () {
		points = 0;
		runscore = 0;
		score.text="0";
		speed = 90f;
		// With the camera's listener disabled, nothing is heard through this camera.
		if(!menu.audioon)
		{
		playercamera.GetComponent<AudioListener>().enabled=false;
	    }
		racesound.Play ();
		// PlayerPrefs.GetInt gives 0 for keys never written, so a first run starts every total and
		// best at 0.
		totalscore=PlayerPrefs.GetInt("score");
		// Per-level bests are read once here; the checks in Update compare against these
		// start-of-run values.
		scorecheck =PlayerPrefs.GetInt ("level1score");
		scorecheck2 =PlayerPrefs.GetInt ("level2score");
		scorecheck3 =PlayerPrefs.GetInt ("level3score");
		scorecheck4 =PlayerPrefs.GetInt ("level4score");
		scorecheck5 =PlayerPrefs.GetInt ("level5score");
		scorecheck6 =PlayerPrefs.GetInt ("level6score");
		scorecheck7 =PlayerPrefs.GetInt ("level7score");
		scorecheck8 =PlayerPrefs.GetInt ("level8score");
		scorecheck9 =PlayerPrefs.GetInt ("level9score");
	}
	void Update () {

		if (Carcollider.collided == 0) {
			// Example: speed 90 at 60 frames per second turns about 1.5 degrees a frame, a full
			// lap in 4 seconds.
			transform.RotateAround (targetCube.transform.position, Vector3.up, speed*Time.deltaTime);
			// Only a value of exactly 1 is added, and clearing it afterwards counts each pickup
			// once.
			if(pointcollider.addpoint==1)
			{
			points=points+pointcollider.addpoint;
			pointcollider.addpoint=0;

			}

		} else if (Carcollider.collided == 1) 
		{
			// Checking before SetActive plays the sound only on the first crash frame.
			if(!explosion.activeSelf)
			{
			explosionsound.Play ();
			}
			explosion.SetActive(true);
			// time only grows while collided is 1 and is never reset, so the scene loads once it
			// passes 2 seconds.
			time=time+ Time.deltaTime;
			if(time>2f)
			{
			Application.LoadLevel("Gameover");
			}
		}
		if (Cashcollider.collided) {
			runscore++;
			totalscore++;
			// Clearing the shared flag stops one pickup being counted on later frames.
			Cashcollider.collided=false;
			score.text=runscore.ToString();
		
			PlayerPrefs.SetInt("score", totalscore);
			// The stored level picks which best to update; since scorecheck stays fixed, each
			// later pickup rewrites it, e.g. best 4, run 5 writes 5, then 6 writes 6.
			if(PlayerPrefs.GetInt("level")==1 &&runscore>scorecheck )
			{PlayerPrefs.SetInt("level1score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==2 &&runscore>scorecheck2 )
			{PlayerPrefs.SetInt("level2score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==3 &&runscore>scorecheck3 )
			{PlayerPrefs.SetInt("level3score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==4 &&runscore>scorecheck4 )
			{PlayerPrefs.SetInt("level4score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==5 &&runscore>scorecheck5 )
			{PlayerPrefs.SetInt("level5score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==6 &&runscore>scorecheck6 )
			{PlayerPrefs.SetInt("level6score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==7 &&runscore>scorecheck7 )
			{PlayerPrefs.SetInt("level7score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==8 &&runscore>scorecheck8 )
			{PlayerPrefs.SetInt("level8score", runscore);
			}
			if(PlayerPrefs.GetInt("level")==9 &&runscore>scorecheck9 )
			{PlayerPrefs.SetInt("level9score", runscore);
			}
		}

	}
}
