/*
 * Handles the start-screen buttons. Both the game button and the about button paint the camera
 * background light grey, swap the start canvas and pictures for a loading canvas, then load a
 * scene by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScreenScript : MonoBehaviour
{
    public GameObject StartScreenCanvas;
    public GameObject AnimalImages;
    public GameObject LoadingScreenCanvas;
    public Camera MainCamera;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    // Starts the game
    public void StartGame()
    {
        MainCamera.backgroundColor = new Color32(233, 233, 233, 255);
        StartScreenCanvas.SetActive(false);
        AnimalImages.SetActive(false);
        LoadingScreenCanvas.SetActive(true);
        // Build index 1 is loaded with LoadScene, whereas the about page loads build index 2 with
        // LoadSceneAsync.
        SceneManager.LoadScene(1);
    }

    // Loads the about page
    public void LoadAboutPage()
    {
        MainCamera.backgroundColor = new Color32(233, 233, 233, 255);
        StartScreenCanvas.SetActive(false);
        AnimalImages.SetActive(false);
        LoadingScreenCanvas.SetActive(true);
        SceneManager.LoadSceneAsync(2);
    }

    public void OpenWebPage()
    {
        Application.OpenURL("http://www.portfolio.example");
    }
}
