/*
 * Drives a traffic car forward along z, stops behind cars found by a 3-unit forward ray while
 * nudging them ahead, and schedules its own removal once behind and far from the player.
 */
using UnityEngine;

public class trafficCarAI : MonoBehaviour {

	public Transform rayPoint;
	Transform player;
	float speed;
	float targetSpeed;
	bool extra;
	bool canMove = true;
	float extraTime = 0.5f;
	public bool takeOver=true;

	void Start() {
		speed = 15;
		// Integer Random.Range gives 4 to 11; since speed divides the lerp step, dropping from 15
		// toward this target makes the car faster.
		targetSpeed=Random.Range(4,12);
		player=GameObject.FindWithTag("Player").transform;
	}

	void Update () {
	
		if(playerControl.pause){
			return;
		}

		if(playerControl.crash){
			return;
		}
		
		if(speed>targetSpeed){
			speed-=Time.deltaTime;
		}
		

		
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection (Vector3.forward);
		
		if (Physics.Raycast (rayPoint.position, fwd, out hit, 3)) {

			if(hit.collider.tag=="car"){
				canMove=false;
				hit.collider.SendMessageUpwards("ExtraSpeed",SendMessageOptions.DontRequireReceiver);
			}
			else{
				canMove=true;
			}
					
		
		}else{
			canMove=true;
		}
		
		
		if(canMove){
			float nextPos=transform.position.z+100;
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, nextPos), Time.deltaTime / speed);
		}
		
		if(extra){
			extraTime-=Time.deltaTime;
			if(extraTime<0){
				extra=false;
				// Later boosts last 2 seconds; only the first uses the initial 0.5.
				extraTime=2;
			}
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y,transform.position.z+5), Time.deltaTime);
		}

		
		if(transform.position.z<player.position.z){

			float dist=Vector3.Distance(transform.position,player.position);

			if(dist>20)
			{
				Destroy(gameObject,10);
			}

		}
	}

	
	void ExtraSpeed(){
		extra=true;
	}

}
