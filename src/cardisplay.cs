/*
 * Hides car2 to car15 at Start. Each frame it then shows cars when Player.points or player2.points
 * exactly equals a threshold. Levels are grouped as 1/4/7, 2/5/8 and 3/6/9, each group with its
 * own thresholds. The first five thresholds each show a pair (car2 to car6 with car11 to car15),
 * and the last four show car7 to car10 alone. Nothing here hides a car again, so shown cars stay
 * shown.
 */
using UnityEngine;

public class cardisplay : MonoBehaviour {

	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject car11;
	public GameObject car12;
	public GameObject car13;
	public GameObject car14;
	public GameObject car15;
	// Use this for initialization
	void Start () {
	// All fourteen start hidden so they appear only as thresholds are reached.
	car2.SetActive (false);
	car3.SetActive (false);
	car4.SetActive (false);
	car5.SetActive (false);
	car6.SetActive (false);
	car7.SetActive (false);
	car8.SetActive (false);
	car9.SetActive (false);
	car10.SetActive (false);
	car11.SetActive (false);
	car12.SetActive (false);
	car13.SetActive (false);
	car14.SetActive (false);
	car15.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	// Group 1/4/7 spaces thresholds about 7 points apart, from 5 up to 62.
	if (PlayerPrefs.GetInt ("level") == 1 || PlayerPrefs.GetInt ("level") == 4 || PlayerPrefs.GetInt ("level") == 7) {
						// Exact equality means a count that skipped a value would miss that car;
						// Player adds 1 at a time, so each value passes. Example: points 13 shows
						// car3 and car12.
						if (Player.points == 5|| player2.points ==5) {
								car2.SetActive (true);
								car11.SetActive (true);
						}
						if (Player.points == 13|| player2.points ==13) {
								car3.SetActive (true);
								car12.SetActive (true);
						}
						if (Player.points == 20|| player2.points ==20) {
								car4.SetActive (true);
								car13.SetActive (true);
						}
						if (Player.points == 27|| player2.points ==27) {
								car5.SetActive (true);
								car14.SetActive (true);
						}
						if (Player.points == 34|| player2.points ==34) {
								car6.SetActive (true);
								car15.SetActive (true);
						}
						// From here on each threshold shows a single car.
						if (Player.points == 41|| player2.points ==41) {
								car7.SetActive (true);
						}
						if (Player.points == 48|| player2.points ==48) {
								car8.SetActive (true);
						}
						if (Player.points == 55|| player2.points ==55) {
								car9.SetActive (true);
						}
						if (Player.points == 62|| player2.points ==62) {
								car10.SetActive (true);
						}
				}
		// Group 2/5/8 thresholds are closer, 5 to 55, so all cars show sooner.
		if (PlayerPrefs.GetInt ("level") == 2 || PlayerPrefs.GetInt ("level") == 5 || PlayerPrefs.GetInt ("level") == 8) {
			if (Player.points == 5|| player2.points ==5) {
				car2.SetActive (true);
				car11.SetActive (true);
			}
			if (Player.points == 10|| player2.points ==10) {
				car3.SetActive (true);
				car12.SetActive (true);
			}
			if (Player.points == 15|| player2.points ==15) {
				car4.SetActive (true);
				car13.SetActive (true);
			}
			if (Player.points == 21|| player2.points ==21) {
				car5.SetActive (true);
				car14.SetActive (true);
			}
			if (Player.points == 27|| player2.points ==27) {
				car6.SetActive (true);
				car15.SetActive (true);
			}
			if (Player.points == 33|| player2.points ==33) {
				car7.SetActive (true);
			}
			if (Player.points == 39|| player2.points ==39) {
				car8.SetActive (true);
			}
			if (Player.points == 47|| player2.points ==47) {
				car9.SetActive (true);
			}
			if (Player.points == 55|| player2.points ==55) {
				car10.SetActive (true);
			}
		}
		// Group 3/6/9 starts at 3 and reaches car10 at 44, the earliest schedule of the three.
		if (PlayerPrefs.GetInt ("level") == 3 || PlayerPrefs.GetInt ("level") == 6 || PlayerPrefs.GetInt ("level") == 9) {
			if (Player.points == 3|| player2.points ==3) {
				car2.SetActive (true);
				car11.SetActive (true);
			}
			if (Player.points == 7|| player2.points ==7) {
				car3.SetActive (true);
				car12.SetActive (true);
			}
			if (Player.points == 12|| player2.points ==12) {
				car4.SetActive (true);
				car13.SetActive (true);
			}
			if (Player.points == 16|| player2.points ==16) {
				car5.SetActive (true);
				car14.SetActive (true);
			}
			if (Player.points == 21|| player2.points ==21) {
				car6.SetActive (true);
				car15.SetActive (true);
			}
			if (Player.points == 27|| player2.points ==27) {
				car7.SetActive (true);
			}
			if (Player.points == 33|| player2.points ==33) {
				car8.SetActive (true);
			}
			if (Player.points == 39|| player2.points ==39) {
				car9.SetActive (true);
			}
			// While points stays at a threshold this runs every frame; SetActive(true) on an
			// active object changes nothing.
			if (Player.points == 44|| player2.points ==44) {
				car10.SetActive (true);
			}
		}
	}
	}
