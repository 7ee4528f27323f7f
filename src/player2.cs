/*
 * Moves the player car around targetCube at the static speed until Carcollider reports a crash,
 * then plays the explosion and loads the Gameover scene after two seconds. It consumes one-frame
 * flags set by other scripts: pointcollider.addpoint adds to points, and Cashcollider.collided
 * raises the run and lifetime cash counts. Lifetime cash is saved under "score" on every pickup,
 * and the run count replaces the stored best for the current "level" key when it beats the best
 * read at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class player2 : MonoBehaviour {
    public Transform targetCube;
	public Camera playercamera;
	/// <summary>
	/// Static, but Start resets it to 90 on each scene load, so a changed value does not carry into
	/// the next run.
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
	private bool addheck;
	public GameObject explosion;
	public static int points;
	public AudioSource explosionsound;
	public AudioSource racesound;

    // Use this for initialization
    void Start () 
	{
		points = 0;
		runscore = 0;
		score.text = "0";
		speed = 90f;
		if (!menu.audioon) 
		{
			playercamera.GetComponent<AudioListener> ().enabled = false;
		}
		racesound.Play ();
		totalscore = PlayerPrefs.GetInt("score");
		// Bests are cached once here, so pickups are compared with the old best; since runscore
		// only grows, each later pickup rewrites the key with the higher value.
		scorecheck = PlayerPrefs.GetInt ("level1score");
		scorecheck2 = PlayerPrefs.GetInt ("level2score");
		scorecheck3 = PlayerPrefs.GetInt ("level3score");
		scorecheck4 = PlayerPrefs.GetInt ("level4score");
		scorecheck5 = PlayerPrefs.GetInt ("level5score");
		scorecheck6 = PlayerPrefs.GetInt ("level6score");
        scorecheck7 = PlayerPrefs.GetInt("level7score");
        scorecheck8 = PlayerPrefs.GetInt("level8score");
        scorecheck9 = PlayerPrefs.GetInt("level9score");
    }
	
	// Update is called once per frame
	void Update () 
	{
		if (Carcollider.collided == 0) 
		{
			// Degrees per second scaled by frame time, so at speed 90 the car covers a quarter
			// circle each second whatever the frame rate.
			transform.RotateAround (targetCube.transform.position, Vector3.down, speed * Time.deltaTime);
			if (pointcollider.addpoint == 1) 
			{
				points += pointcollider.addpoint;
				pointcollider.addpoint = 0;
			}
		} 
		else if(Carcollider.collided == 1)
		{
			if (!explosion.activeSelf)
			{
				explosionsound.Play();
			}
			explosion.SetActive (true);
			// time is never reset, so after 2 seconds of crash frames the Gameover scene
			// loads; the explosion sound starts once, on the first of them.
			time = time + Time.deltaTime;
			if (time > 2) {
				Application.LoadLevel ("Gameover");
			}
		}
		if (Cashcollider.collided) 
		{
			// runscore counts this run only; totalscore starts from the saved "score", so it
			// accumulates across runs.
			runscore ++;
            totalscore ++;
			Cashcollider.collided = false;
			score.text = runscore.ToString();
            PlayerPrefs.SetInt("score",totalscore);
			// Example: on level 3 with a stored best of 4, the fifth pickup makes runscore 5 and
			// writes level3score = 5; a level outside 1 to 9 saves no best.
			if (PlayerPrefs.GetInt ("level") == 1 && runscore > scorecheck) 
			{
				PlayerPrefs.SetInt ("level1score",runscore);
			} 
			if (PlayerPrefs.GetInt ("level") == 2 && runscore > scorecheck2) 
			{
				PlayerPrefs.SetInt ("level2score",runscore);
			}
			if (PlayerPrefs.GetInt ("level") == 3 && runscore > scorecheck3) 
			{
				PlayerPrefs.SetInt ("level3score",runscore);
			}
			if (PlayerPrefs.GetInt ("level") == 4 && runscore > scorecheck4) 
			{
				PlayerPrefs.SetInt ("level4score",runscore);
			}
			if (PlayerPrefs.GetInt ("level") == 5 && runscore > scorecheck5) 
			{
				PlayerPrefs.SetInt ("level5score",runscore);
			}
			if (PlayerPrefs.GetInt ("level") == 6 && runscore > scorecheck6) 
			{
				PlayerPrefs.SetInt ("level6score",runscore);
			}
            if (PlayerPrefs.GetInt("level") == 7 && runscore > scorecheck7)
            {
                PlayerPrefs.SetInt("level7score", runscore);
            }
            if (PlayerPrefs.GetInt("level") == 8 && runscore > scorecheck8)
            {
                PlayerPrefs.SetInt("level8score", runscore);
            }
            if (PlayerPrefs.GetInt("level") == 9 && runscore > scorecheck9)
            {
                PlayerPrefs.SetInt("level9score", runscore);
            }
        }
	}
}
