/*
 * Returns to the start screen by hiding the score, images and end-of-game canvases, showing the
 * loading canvas, then loading scene 0.
 */
using UnityEngine;

public class ContinueScript : MonoBehaviour {

    public GameObject ScoreCanvas;
    public GameObject Images;
    public GameObject EndOfGameCanvas;
    public GameObject LoadingCanvas;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void returnToStartScreen()
    {
        ScoreCanvas.SetActive(false);
        Images.SetActive(false);
        EndOfGameCanvas.SetActive(false);
        LoadingCanvas.SetActive(true);
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }

}
