/*
 * Drops money where a "moneycar"-tagged object enters this trigger: OnTriggerEnter raises collided
 * and the next Update clones money at moneypostion, then lowers it.
 */
using UnityEngine;

public class moneycolliderdrop2 : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by all instances; repeated entries before one Update yield one
	/// clone.
	/// </summary>
	public static bool collided;
	public GameObject obj;
	public Rigidbody  money;
	public Transform moneypostion;
	public Rigidbody moneyclone;
	private int countloop;
	// Use this for initialization
	void Start () {
		
		countloop = 0 ;
		
	}
	void Update () {
		if (collided) {
			
			moneyclone = Instantiate (money , moneypostion.position ,moneypostion.rotation) as Rigidbody;
			collided = false;
			
		}
	}
	void OnTriggerEnter(Collider collision)

	{
		
		if  (collision.gameObject.tag == "moneycar"){
			
			countloop++;
			collided = true;
			
		}
	}
}
