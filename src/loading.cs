using UnityEngine;

public class loading : MonoBehaviour {

	/// <summary>
	/// Only count is set; the three images are not touched here.
	/// </summary>
	public GameObject image1;
	public GameObject image2;
	public GameObject image3;
    private int count;
	// Use this for initialization
	void Start () {
		count = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
