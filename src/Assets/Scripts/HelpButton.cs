using UnityEngine;

public class HelpButton : MonoBehaviour {

    public AudioSource HelpClip;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Plays the help clip; AudioSource.Play restarts it if it is already playing.
    /// </summary>
    public void Help()
    {
        Debug.Log("Help button pressed.");
        HelpClip.Play();
    }
}
