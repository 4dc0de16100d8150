/*
 * Steps a quiz through 26 lettered animal questions by sliding a camera body to the right and
 * swapping question panels. A button click calls MoveToNextAnimal, which locks the button and
 * advances imageCount. If letters remain, it reads a target x and raises the move flag; after the
 * last letter it shows the end screen instead. FixedUpdate then drives the camera until it reaches
 * that x, clears the flag, re-enables the button and calls setUpNextQuestionGUI to hide the button
 * and switch panels. imageCount, newX and move are shared between the click handler and the
 * physics loop. The script must sit on the same GameObject as the Button it toggles.
 */
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

public class NextAnimalScript : MonoBehaviour
{
    /// <summary>
    /// Rigidbody moved along x on each physics step; its position is compared against newX to
    /// decide when to stop.
    /// </summary>
    public Rigidbody2D Cam;
    /// <summary>
    /// Set by MoveToNextAnimal and cleared by FixedUpdate once the target is reached; while it is
    /// false FixedUpdate leaves the camera alone.
    /// </summary>
    bool move;
    /// <summary>
    /// Target x taken from the next letter's image at click time; it is only read while move is
    /// true.
    /// </summary>
    private float newX;
    public GameObject ScorePanel; // score panel for the question (top-right corner)
    public GameObject InGamePanels; // score panel and back to start button panel
    public GameObject ImagesContainer; // animal pictures
    public GameObject EndGameCanvas; // congrats the end of the game

    // questions panels per letter - out of 26
    public GameObject APanel; 
    /// <summary>
    /// Each Image field supplies only its world x position as a camera stop. There is no A image
    /// because getNewXPosition is only asked for letters b to z, since imageCount is incremented
    /// from 1 before the lookup.
    /// </summary>
    public GameObject BImage;
    /// <summary>
    /// Each Panel field is switched on when its own letter's question begins and switched off when
    /// the following letter's question begins.
    /// </summary>
    public GameObject BPanel;
    public GameObject CImage;
    public GameObject CPanel;
    public GameObject DImage;
    public GameObject DPanel;
    public GameObject EImage;
    public GameObject EPanel;
    public GameObject FImage;
    public GameObject FPanel;
    public GameObject GImage;
    public GameObject GPanel;
    public GameObject HImage;
    public GameObject HPanel;
    public GameObject IImage;
    public GameObject IPanel;
    public GameObject JImage;
    public GameObject JPanel;
    public GameObject KImage;
    public GameObject KPanel;
    public GameObject LImage;
    public GameObject LPanel;
    public GameObject MImage;
    public GameObject MPanel;
    public GameObject NImage;
    public GameObject NPanel;
    public GameObject OImage;
    public GameObject OPanel;
    public GameObject PImage;
    public GameObject PPanel;
    public GameObject QImage;
    public GameObject QPanel;
    public GameObject RImage;
    public GameObject RPanel;
    public GameObject SImage;
    public GameObject SPanel;
    public GameObject TImage;
    public GameObject TPanel;
    public GameObject UImage;
    public GameObject UPanel;
    public GameObject VImage;
    public GameObject VPanel;
    public GameObject WImage;
    public GameObject WPanel;
    public GameObject XImage;
    public GameObject XPanel;
    public GameObject YImage;
    public GameObject YPanel;
    public GameObject ZImage;
    public GameObject ZPanel;

    // private variables
    private int imageCount = 1;
    /// <summary>
    /// Equals the highest Letters value, z = 26. imageCount starts at 1 (question a), and once it
    /// passes this total the end screen is shown instead of moving the camera.
    /// </summary>
    private const int TotalImageCount = 26; // total number of images

    private void OnAwake() 
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Runs on the physics step so that velocity changes apply to the Rigidbody2D; it only acts
    /// while move is set.
    /// </summary>
    void FixedUpdate()
    {
        if (move)
        {
            // Pushes the camera right at 10 units per second. The check below reads the position
            // from the last step, so the body can pass newX by up to one step's travel, for
            // example 0.2 units with a 0.02 s step.
            Cam.velocity = new Vector2(10, Cam.position.y);

            // Uses >= rather than equality because the body moves in discrete steps and will
            // rarely land exactly on newX.
            if (Cam.position.x >= newX)
            {
                Cam.velocity = new Vector2(0, Cam.position.y);
                // Clearing move here means this arrival block runs only once per move.
                move = false;
                Debug.Log("Camera-movement deactivated.");

                // now we can activate the next button
                Button btn = GetComponent<Button>();
                // Interactable is restored only after arrival, so a click during travel cannot
                // advance imageCount a second time.
                btn.interactable = true;

                // The panel switch happens only after the camera has arrived, using the imageCount
                // already advanced by MoveToNextAnimal.
                setUpNextQuestionGUI();
            }
        }
    }

    private void setUpNextQuestionGUI()
    {
        // GetComponent finds the Button on this same GameObject, so hiding btn.gameObject also
        // deactivates this script's object and stops FixedUpdate until the object is reactivated.
        Button btn = this.gameObject.GetComponent<Button>();
        btn.gameObject.SetActive(false);
        Debug.Log("Next button deactivated.");

        // Shows the panel for the current imageCount, hiding the previous letter's panel.
        updateQuestionPanels(imageCount);
    }

    // Moves to the next animal image which triggers the next question
    public void MoveToNextAnimal()
    {
        // make the button inactive immediately so the user can't keep
        // clicking and skipping questions
        Button btn = GetComponent<Button>();
        btn.interactable = false;

        // Advanced before the lookup. The first click moves from 1 (a) to 2 (b), so
        // getNewXPosition and updateQuestionPanels receive at least 2 from here.
        imageCount++;
        Debug.Log("Image count: " + imageCount + " out of " + TotalImageCount);

        // For example, on the 25th click imageCount becomes 26 and the camera heads for ZImage.
        // The 26th click makes it 27 and takes the end-screen path, which leaves the button
        // non-interactable.
        if (imageCount <= TotalImageCount)
        {
            // turn on the camera's forward movement
            Debug.Log("Camera-movement activated.");
            // The target is read now, so moving the image while the camera travels does not change
            // this stop.
            newX = getNewXPosition(imageCount);
            move = true;
        }
        else
        {
            DisplayEndOfGameScreen();
        }
    }

    // Displays the end of game screen
    // Hides all objects not useful for the end of game
    private void DisplayEndOfGameScreen()
    {
        // Only switches objects on or off; imageCount, move and the camera are left as they are.
        Debug.Log("Score panel deactiavted.");
        ScorePanel.SetActive(false);
        
        Debug.Log("Ingame panels deactivated.");
        InGamePanels.SetActive(false);

        Debug.Log("Images container deactivated");
        ImagesContainer.SetActive(false);

        Debug.Log("End of game panel actiavted");
        EndGameCanvas.SetActive(true);
    }

    // Displays the next question panel correct based on the count
    private void updateQuestionPanels(int nextQuestion) 
    {
        // The case is the question being entered. Each case hides the previous letter's panel and
        // shows its own, so questions must be entered in order from b upward for one panel at a
        // time to be visible. For example, 2 hides APanel and shows BPanel. Values outside 2 to 26
        // match no case and change nothing.
        switch (nextQuestion) 
        {
            case (int)Letters.b:
                Debug.Log("Question panel A deactivated");
                APanel.gameObject.SetActive(false);
                Debug.Log("Question panel B activated.");
                BPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.c:
                Debug.Log("Question panel B deactivated");
                BPanel.gameObject.SetActive(false);
                Debug.Log("Question panel C activated.");
                CPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.d:
                Debug.Log("Question panel C deactivated");
                CPanel.gameObject.SetActive(false);
                Debug.Log("Question panel D activated.");
                DPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.e:
                Debug.Log("Question panel D deactivated");
                DPanel.gameObject.SetActive(false);
                Debug.Log("Question panel E activated.");
                EPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.f:
                Debug.Log("Question panel E deactivated");
                EPanel.gameObject.SetActive(false);
                Debug.Log("Question panel F activated.");
                FPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.g:
                Debug.Log("Question panel F deactivated");
                FPanel.gameObject.SetActive(false);
                Debug.Log("Question panel G activated.");
                GPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.h:
                Debug.Log("Question panel G deactivated");
                GPanel.gameObject.SetActive(false);
                Debug.Log("Question panel H activated.");
                HPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.i:
                Debug.Log("Question panel H deactivated");
                HPanel.gameObject.SetActive(false);
                Debug.Log("Question panel I activated.");
                IPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.j:
                Debug.Log("Question panel I deactivated");
                IPanel.gameObject.SetActive(false);
                Debug.Log("Question panel J activated.");
                JPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.k:
                Debug.Log("Question panel J deactivated");
                JPanel.gameObject.SetActive(false);
                Debug.Log("Question panel K activated.");
                KPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.l:
                Debug.Log("Question panel K deactivated");
                KPanel.gameObject.SetActive(false);
                Debug.Log("Question panel L activated.");
                LPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.m:
                Debug.Log("Question panel L deactivated");
                LPanel.gameObject.SetActive(false);
                Debug.Log("Question panel M activated.");
                MPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.n:
                Debug.Log("Question panel M deactivated");
                Debug.Log("Question panel N activated.");
                MPanel.gameObject.SetActive(false);
                NPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.o:
                Debug.Log("Question panel N deactivated");
                NPanel.gameObject.SetActive(false);
                Debug.Log("Question panel O activated.");
                OPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.p:
                Debug.Log("Question panel O deactivated");
                OPanel.gameObject.SetActive(false);
                Debug.Log("Question panel P activated.");
                PPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.q:
                Debug.Log("Question panel P deactivated");
                PPanel.gameObject.SetActive(false);
                Debug.Log("Question panel Q activated.");
                QPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.r:
                Debug.Log("Question panel Q deactivated");
                QPanel.gameObject.SetActive(false);
                Debug.Log("Question panel R activated.");
                RPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.s:
                Debug.Log("Question panel R deactivated");
                RPanel.gameObject.SetActive(false);
                Debug.Log("Question panel S activated.");
                SPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.t:
                Debug.Log("Question panel S deactivated");
                SPanel.gameObject.SetActive(false);
                Debug.Log("Question panel T activated.");
                TPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.u:
                Debug.Log("Question panel T deactivated");
                TPanel.gameObject.SetActive(false);
                Debug.Log("Question panel U activated.");
                UPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.v:
                Debug.Log("Question panel U deactivated");
                UPanel.gameObject.SetActive(false);
                Debug.Log("Question panel V activated.");
                VPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.w:
                Debug.Log("Question panel V deactivated");
                VPanel.gameObject.SetActive(false);
                Debug.Log("Question panel W activated.");
                WPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.x:
                Debug.Log("Question panel W deactivated");
                WPanel.gameObject.SetActive(false);
                Debug.Log("Question panel X activated.");
                XPanel.gameObject.SetActive(true);
                break;

            case (int)Letters.y:
                Debug.Log("Question panel X deactivated");
                XPanel.gameObject.SetActive(false);
                Debug.Log("Question panel Y activated.");
                YPanel.gameObject.SetActive(true);
                break;

            // Z is the last case; the next click sends MoveToNextAnimal down the end-of-game path
            // instead of reaching here.
            case (int)Letters.z:
                Debug.Log("Question panel Y deactivated");
                YPanel.gameObject.SetActive(false);
                Debug.Log("Question panel Z activated.");
                ZPanel.gameObject.SetActive(true);
                break;
        }
    }

    // returns the camera's new X position based on which question is next
    private float getNewXPosition(int nextQuestion)
    {
        // Each case returns the world x of that letter's image; for example, 3 gives CImage's x.
        // The position is read from the transform at the time of the call.
        switch (nextQuestion)
        {
            case (int)Letters.b:
                Debug.Log("Current question updated to B");
                Debug.Log("Camera's X position: " + BImage.transform.position.x);
                return BImage.transform.position.x;

            case (int)Letters.c:
                Debug.Log("Current question updated to C");
                Debug.Log("Camera's X position: " + CImage.transform.position.x);
                return CImage.transform.position.x;

            case (int)Letters.d:
                Debug.Log("Current question updated to D");
                Debug.Log("Camera's X position: " + DImage.transform.position.x);
                return DImage.transform.position.x;

            case (int)Letters.e:
                Debug.Log("Current question updated to E");
                Debug.Log("Camera's X position: " + EImage.transform.position.x);
                return EImage.transform.position.x;

            case (int)Letters.f:
                Debug.Log("Current question updated to F");
                Debug.Log("Camera's X position: " + FImage.transform.position.x);
                return FImage.transform.position.x;

            case (int)Letters.g:
                Debug.Log("Current question updated to G");
                Debug.Log("Camera's X position: " + GImage.transform.position.x);
                return GImage.transform.position.x;

            case (int)Letters.h:
                Debug.Log("Current question updated to H");
                Debug.Log("Camera's X position: " + HImage.transform.position.x);
                return HImage.transform.position.x;

            case (int)Letters.i:
                Debug.Log("Current question updated to I");
                Debug.Log("Camera's X position: " + IImage.transform.position.x);
                return IImage.transform.position.x;

            case (int)Letters.j:
                Debug.Log("Current question updated to J");
                Debug.Log("Camera's X position: " + JImage.transform.position.x);
                return JImage.transform.position.x;

            case (int)Letters.k:
                Debug.Log("Current question updated to K");
                Debug.Log("Camera's X position: " + KImage.transform.position.x);
                return KImage.transform.position.x;

            case (int)Letters.l:
                Debug.Log("Current question updated to L");
                Debug.Log("Camera's X position: " + LImage.transform.position.x);
                return LImage.transform.position.x;

            case (int)Letters.m:
                Debug.Log("Current question updated to M");
                Debug.Log("Camera's X position: " + MImage.transform.position.x);
                return MImage.transform.position.x;

            case (int)Letters.n:
                Debug.Log("Current question updated to N");
                Debug.Log("Camera's X position: " + NImage.transform.position.x);
                return NImage.transform.position.x;

            case (int)Letters.o:
                Debug.Log("Current question updated to O");
                Debug.Log("Camera's X position: " + OImage.transform.position.x);
                return OImage.transform.position.x;

            case (int)Letters.p:
                Debug.Log("Current question updated to P");
                Debug.Log("Camera's X position: " + PImage.transform.position.x);
                return PImage.transform.position.x;

            case (int)Letters.q:
                Debug.Log("Current question updated to Q");
                Debug.Log("Camera's X position: " + QImage.transform.position.x);
                return QImage.transform.position.x;

            case (int)Letters.r:
                Debug.Log("Current question updated to R");
                Debug.Log("Camera's X position: " + RImage.transform.position.x);
                return RImage.transform.position.x;

            case (int)Letters.s:
                Debug.Log("Current question updated to S");
                Debug.Log("Camera's X position: " + SImage.transform.position.x);
                return SImage.transform.position.x;

            case (int)Letters.t:
                Debug.Log("Current question updated to T");
                Debug.Log("Camera's X position: " + TImage.transform.position.x);
                return TImage.transform.position.x;

            case (int)Letters.u:
                Debug.Log("Current question updated to U");
                Debug.Log("Camera's X position: " + UImage.transform.position.x);
                return UImage.transform.position.x;

            case (int)Letters.v:
                Debug.Log("Current question updated to V");
                Debug.Log("Camera's X position: " + VImage.transform.position.x);
                return VImage.transform.position.x;

            case (int)Letters.w:
                Debug.Log("Current question updated to W");
                Debug.Log("Camera's X position: " + WImage.transform.position.x);
                return WImage.transform.position.x;

            case (int)Letters.x:
                Debug.Log("Current question updated to X");
                Debug.Log("Camera's X position: " + XImage.transform.position.x);
                return XImage.transform.position.x;

            case (int)Letters.y:
                Debug.Log("Current question updated to Y");
                Debug.Log("Camera's X position: " + YImage.transform.position.x);
                return YImage.transform.position.x;

            case (int)Letters.z:
                Debug.Log("Current question updated to Z");
                Debug.Log("Camera's X position: " + ZImage.transform.position.x);
                return ZImage.transform.position.x;

            // Not reached from MoveToNextAnimal, which only calls this with 2 to 26; any other
            // value yields 0.
            default:
                return 0;
        }
    }
}
