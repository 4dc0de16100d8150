/*
 * Handles a press on an answer button: it plays the correct or incorrect sound, locks both answer
 * buttons and the pressed one, then reveals the result. The reveal shows the tick, both crosses
 * and the next-animal button and hides the three audio clue buttons, the same for either outcome;
 * only the sound differs.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnswerButtonsScript : MonoBehaviour {

    public AudioSource CorrectSoundClip;
    public AudioSource IncorrectClip;

    public Button AnswerOne;
    public Button AnswerTwo;
    public Button AudioClueA;
    public Button AudioClueB;
    public Button AudioClueC;

    public Image Tick;
    public Image Cross;
    public Image Cross2;
    public Button NextAnimalButton;

    void OnAwake () {
		
	}

    // Use this for initialization
    void Start () {
		
	}

    public void CorrectAnswer()
    {
        Debug.Log("Correct button pressed.");
        CorrectSoundClip.Play();
        disableButtons();
        RevealAnswer();
    }

    public void IncorrectAnswer()
    {
        Debug.Log("Incorrect button pressed.");
        IncorrectClip.Play();
        disableButtons();
        RevealAnswer();
    }

    void disableButtons()
    {
        // Reads the Button on the object this script sits on, so the script has to be attached to
        // the pressed button itself.
        Button currentPressedButton = this.gameObject.GetComponent<Button>();
        currentPressedButton.interactable = false;
        AnswerOne.interactable = false;
        AnswerTwo.interactable = false;
    }

    void RevealAnswer()
    {
        Tick.gameObject.SetActive(true);

        AudioClueA.gameObject.SetActive(false);
        AudioClueB.gameObject.SetActive(false);
        AudioClueC.gameObject.SetActive(false);
        Cross.gameObject.SetActive(true);
        Cross2.gameObject.SetActive(true);
        NextAnimalButton.gameObject.SetActive(true);
    }
}
