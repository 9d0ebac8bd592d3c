/*
 * Keeps this UI Text pinned each frame 2.15 units right of and 0.5 above the object tagged Player,
 * at z zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class showBonus : MonoBehaviour {
	Transform player;
	Text bonusText;


	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		bonusText = GetComponent<Text>();
	}

	// Update is called once per frame
	void Update () {

		bonusText.rectTransform.position = new Vector3(player.position.x + 2.15f,player.position.y + 0.5f,0);
	
	}

}
