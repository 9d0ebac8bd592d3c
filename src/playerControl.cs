/*
 * Drives the player forward at 30 units a second and adds the distance to a static score until
 * pause is set or a car blocks the way.
 */
using UnityEngine;

public class playerControl : MonoBehaviour {

	public static bool pause;
	public static bool crash;
	public static float score;
	float speed = 30;

	/// <summary>
	/// The statics outlive level loads, so this reset makes a restart begin at zero.
	/// </summary>
	void Start () {
		pause = false;
		crash = false;
		score = 0;
	}

	void Update () {
		if(pause || crash){
			return;
		}

		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1) && hit.collider.tag=="car"){
			crash = true;
			return;
		}

		float step = speed*Time.deltaTime;
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+step);
		score += step;
	}

	public void PauseGame(){
		pause = !pause;
	}

	public void ReStartGame(){
		Application.LoadLevel("Game");
	}

	public void mainMenu(){
		Application.LoadLevel("mainMenu");
	}
}
