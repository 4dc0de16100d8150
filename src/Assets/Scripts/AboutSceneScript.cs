/*
 * Shows the app version on the about screen and, on request, swaps the info panel for a loading
 * image before loading build-index scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AboutSceneScript : MonoBehaviour {

    public GameObject LoadingImage;
    public GameObject AppInfoPanel;
    public Text VersionText;

    // Use this for initialization
    void Start () {
        // Appends, so the label's preset text stays in front of the version.
        VersionText.text += Application.version;
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void ReturnToStartScene()
    {
        AppInfoPanel.gameObject.SetActive(false);
        LoadingImage.SetActive(true);
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }
}
