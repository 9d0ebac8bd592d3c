using UnityEngine;

public class scoreMenuScript : MonoBehaviour {

	bool animate;
	public UnityEngine.UI.Text ScoreText;
	float temp;
	
	void Start () {
		animate = false;
	}
	
	void Update () {
		if(playerControl.crash){
			animate=true;
		}

		if(animate){
			// Lerp by deltaTime*3 eases toward the score; CeilToInt makes the shown value reach
			// it.
			temp=Mathf.Lerp(temp, playerControl.score, Time.deltaTime*3);
			ScoreText.text=Mathf.CeilToInt(temp).ToString();

		}
	}
}
