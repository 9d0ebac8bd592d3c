/*
 * Each frame, copies the static playerControl.pause flag into this object's Animator "isPause"
 * bool, and forwards menu, restart and pause button actions to the playerControl on the object
 * tagged "Player".
 */
using UnityEngine;
using UnityEngine.UI;

public class pausePanel : MonoBehaviour {

    private Animator anim;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		// Writes the flag every frame rather than on change.
		if(playerControl.pause)
        {
            anim.SetBool("isPause", true);
        }
        else
        {
            anim.SetBool("isPause", false);
        }
	}

    public void mainMenu()
    {
        // Looks the player up on every call, so an object tagged "Player" with a playerControl
        // must exist when a button is pressed.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        player.GetComponent<playerControl>().mainMenu();
    }

    public void ReStartGame()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        player.GetComponent<playerControl>().ReStartGame();
    }

    public void pauseGame()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        player.GetComponent<playerControl>().PauseGame();
    }
}
