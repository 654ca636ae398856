/*
 * Walks a loop of waypoints and stops at each one to shoot before heading on. Update moves toward
 * targetobj while isrun holds. Arriving within stop calls wait, whose WaitFire coroutine clears
 * isrun at once and, for Terror_L1, sets it again when the pause ends.
 */
using System.Collections;

using UnityEngine;

public class EnemyAione1 : MonoBehaviour {
	private NavMeshAgent nav;
	private float next;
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
	private int counter;

	void Start()
	{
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
	
		if (isrun){
			float dist = Vector3.Distance (myTransform.position, targetobj.position);
					
				if (dist <= range2 && dist >= range) {
				} else {
					if ( dist <= range && dist > stop ) 
					{
						animation.Play ("Run_Rifle", PlayMode.StopAll);
						myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
						myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
					
					}else if (dist <= stop) {
						
						// The next waypoint is chosen before the pause, so the enemy resumes
						// toward it; after the last point index wraps to 0.
						if(index >= Points.Length-1){
							wait();
							index =0;

						}else{
							wait();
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
		// Cleared before the name check, so an object with any other name stays at its first
		// waypoint.
		isrun =false;
		if(gameObject.name == "Terror_L1")
			{	
			animation.Play("Shot_Rifle",PlayMode.StopAll);
			myTransform.LookAt(player.transform.position);
				// counter starts at 0 and rises once per pause, so pauses alternate: 13 s (5 s,
				// check, 3 s, shot, 5 s), then 5 s.
				if(counter%2==0)
				{		
					yield return new WaitForSeconds(5f);
					animation.Play("Check",PlayMode.StopAll);
					yield return new WaitForSeconds(3f);
					animation.Play("Shot_Rifle",PlayMode.StopAll);
				}
				yield return new WaitForSeconds(5f);
				animation.Play("Run_Rifle",PlayMode.StopAll);
				isrun = true;
				counter++;
	
			}

	}
	
}
