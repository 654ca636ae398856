/*
 * Moves along a looping waypoint list and pauses at each arrival to shoot at the player. Each
 * frame, Update measures the distance to targetobj and either advances or picks the next point.
 * Reaching a point calls wait, and WaitFire clears isrun, so the movement branch halts until the
 * coroutine restores it.
 */
using System.Collections;

using UnityEngine;

public class EnemyAione2 : MonoBehaviour {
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
						// Idle_Rifle plays while the position advances. Run_Rifle, set when a
						// pause ends, is replaced on the next moving frame.
						animation.Play ("Idle_Rifle", PlayMode.StopAll);
						myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
						myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
					
					}else if (dist <= stop) {
						
						// With 3 points, index 2 wraps to 0; the target switches before the pause
						// so movement resumes toward the new point.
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
		isrun =false;
		if(gameObject.name == "Terror_L1")
			{	
			animation.Play("Shot_Rifle",PlayMode.StopAll);
			myTransform.LookAt(player.transform.position);
				// Even counter values, the first being 0, add 8 s before the final 5 s wait;
				// counter then rises, so long and short pauses alternate.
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
