/*
 * Once playerControl.crash is seen, eases the shown score toward playerControl.score each frame,
 * rounding up, and keeps animating even if the flag clears.
 */
using UnityEngine;

public class scoreMenuScript : MonoBehaviour {

	bool animate;
	public UnityEngine.UI.Text ScoreText;
	float shownScore;
	
	void Start () {
		animate = false;
	}
	
	void Update () {
		if(playerControl.crash){
			animate=true;
		}

		if(animate){
			shownScore=Mathf.Lerp(shownScore, playerControl.score, Time.deltaTime*3);
			ScoreText.text=Mathf.CeilToInt(shownScore).ToString();

		}
	}
}
