using UnityEngine;

public class purchaseCarSound : MonoBehaviour {
	
	public AudioClip sound;
	public AudioClip noMoney;

	// Use this for initialization
	void Start () {
	
	}
	

	//Manager tarafından çağırılmakta,
	//satın alma işlemini onaylar.
	void buy(){
		play(true);
	}
	
	
	//Manager tarafından  çağırılmakta,
	//satın alma işlemini reddeder.
	void notBuy(){
		play(false);
	}
	
	
	/// <summary>
	/// Both outcomes are delayed by one second through Invoke, so renaming ok or no breaks the
	/// sound silently.
	/// </summary>
	void play(bool buy){
		if(buy)
		Invoke("ok",1);
		else
		Invoke("no",1);
	}


	void ok(){
		// Needs an AudioSource on this same object.
		gameObject.GetComponent<AudioSource>().PlayOneShot(sound);
	}


	void no(){
		gameObject.GetComponent<AudioSource>().PlayOneShot(noMoney);
	}

}
