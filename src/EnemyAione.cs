/*
 * Patrols a loop of waypoints and, once an attack starts, stops patrolling and fires repeated
 * rifle volleys at the player. While isrun holds, Update steers toward targetobj each frame.
 * EnemyFiring sets the static is_attack, and from then on Update starts the WaitFire coroutine
 * whenever no volley is running.
 */
using System;
using System.Collections;
using UnityEngine;
public class EnemyAione : MonoBehaviour 
{
	private NavMeshAgent nav;
	private float next;
	/// <summary>
	/// Static, so a call to EnemyFiring on one EnemyAione puts every EnemyAione in the scene into
	/// firing mode.
	/// </summary>
	public static bool is_attack=false;
	public bool fire;
	private Transform player;
	
	private Transform targetobj;
	public float stop;
	public Transform myTransform;
	public float moveSpeed = 3f;
	public int rotationSpeed = 120;
	public GameObject[] Points;
	public GameObject currentPoint;
	private int index;
	public float range=100f;
	public float range2=100f;
	private bool isrun;
	private bool isshoot;
	 /// <summary>
	 /// WaitFire sets this before its first yield, so Update never starts a second volley while one
	 /// is running.
	 /// </summary>
	 private bool is_shooting;
	 
	public GameObject spark ;
	public AudioClip FireSound;

	void Start()
	{
		// Statics outlive scene reloads, so reset it each start.
		is_attack = false;
		spark.SetActive(false);
		isrun = true;
		isshoot = false;
		myTransform = gameObject.transform;
		index=0;
		currentPoint =Points [index];
		targetobj = currentPoint.transform;
		fire = false;
		player = GameObject.FindWithTag("Player").transform;
	}
	
	void Update()
	{
		if(is_attack && !is_shooting){
			wait();
		}
		if (isrun){
			float dist = Vector3.Distance (myTransform.position, targetobj.position);
					
				// A distance between range and range2 leaves the enemy still; with both at 100,
				// only a distance of exactly 100 does that.
				if (dist <= range2 && dist >= range) {
				} else {
					if ( dist <= range && dist > stop ) 
					{
						animation.Play ("Walk_Rifle", PlayMode.StopAll);
						// Slerp clamps its factor to 1, so at 120 per second with a 1/60 s frame
						// (factor 2) the enemy faces the waypoint at once.
						myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
						myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
					
					}else if (dist <= stop) {
						
						if(index >= Points.Length-1){
							index =0;

						}else{
							index++;
						}
						currentPoint =Points [index];
						targetobj = currentPoint.transform;
					}
				}
		}

}

public void wait() {
		 StartCoroutine(WaitFire());
	}
	
	IEnumerator WaitFire() {
		is_shooting =true;
		isrun =false;
		if(gameObject.name == "Terror_L1")
			{	
			
			animation.Play("Shot_Rifle",PlayMode.StopAll);
			spark.SetActive(true);
			audio.PlayOneShot(FireSound,0.8f);
			StartCoroutine(soundPuse());
			myTransform.LookAt(player.transform.position);
				// The five even values from 0 to 9 add an 8 s check-and-refire, so a volley lasts
				// 11 s instead of 3 s.
				int counter =UnityEngine.Random.Range(0,10);
				if(counter%2==0)
				{
				
					yield return new WaitForSeconds(5f);
					spark.SetActive(false);
					animation.Play("Check",PlayMode.StopAll);
					yield return new WaitForSeconds(3f);
					spark.SetActive(true);
					audio.PlayOneShot(FireSound,0.8f);
					animation.Play("Shot_Rifle",PlayMode.StopAll);
				}
				yield return new WaitForSeconds(3f);
				spark.SetActive(true);
				animation.Play("Shot_Rifle",PlayMode.StopAll);
				is_shooting = false;
		
			}
				
	
	}
	IEnumerator soundPuse() {
		audio.PlayOneShot(FireSound,0.1f);
		yield return new WaitForSeconds(1f);
		audio.PlayOneShot(FireSound,0.8f);
		yield return new WaitForSeconds(1f);
		audio.PlayOneShot(FireSound,0.8f);
			yield return new WaitForSeconds(1f);
		audio.PlayOneShot(FireSound,0.8f);

	}
	public void EnemyFiring()
	{
		
		is_attack = true;
		isrun= false;


	}

}
