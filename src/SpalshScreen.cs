using UnityEngine;

public class SpalshScreen : MonoBehaviour
{
	public GameObject logo;
// Use this for initialization
	void Start () {
	// Loads "Start" after two seconds unless a tap loads it sooner.
	Invoke("loadMenuLevel", 2.0f);
	   Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }

	void loadMenuLevel()
	{
		Application.LoadLevel("Start");
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetKey fires on every frame the button is held, so loadMenuLevel can run several times.
		if(Input.GetKey(KeyCode.Mouse0)){
			loadMenuLevel();
		}
		if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();
		}
	}
}
