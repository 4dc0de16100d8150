// The host's part, which Unity plays from the scenes saved in its editor: this builds each scene's objects in code,
// wires the scripts' public fields to the objects named after them, runs the frame loop through the engine stand-in
// and turns each typed word into a click on the button that answers to it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds one of three scenes in code, turns typed words into button clicks, runs fixed steps, and
/// after each line prints only what changed since the previous Print. The four tables below hold
/// that last printed state, and Load empties them together with each scene change.
/// </summary>
public class Game
{
    /// <summary>
    /// Game seconds handed to Engine.Step per step, so a line covers 150 × 0.02 = 3 seconds.
    /// </summary>
    const float FixedStep = 0.02f;
    const int StepsPerLine = 150; // three seconds of game time

    /// <summary>
    /// Maps a word to every button registered for it, in build order. For example, "right" gets one
    /// entry per letter panel (26 in all), and Click takes the first one that can answer.
    /// </summary>
    readonly Dictionary<string, List<KeyValuePair<GameObject, Action>>> clicks = new Dictionary<string, List<KeyValuePair<GameObject, Action>>>();
    /// <summary>
    /// Each object's activeInHierarchy at the last Print. An object with no entry reads as false,
    /// so a new active object is reported as shown.
    /// </summary>
    readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    /// <summary>
    /// The last printed string of each Text component. A new or changed one is printed.
    /// </summary>
    readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();
    /// <summary>
    /// The last printed x of each body, so Print reports only bodies that are new or have moved.
    /// </summary>
    readonly Dictionary<Rigidbody2D, float> positions = new Dictionary<Rigidbody2D, float>();

    public static void Main()
    {
        Game game = new Game();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Echoing the line only when input is redirected keeps piped transcripts readable.
            // Typed input already appears on the console.
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            game.Play(line);
        }
    }

    public Game()
    {
        // The tables are empty here, so this first Print lists every active object of scene 0 as
        // shown.
        Load(0);
        Print();
    }

    // Clicks each word of the line, runs three seconds of game time, then prints what changed.
    public void Play(string line)
    {
        // All words are clicked before any time passes. An unknown word prints a message and the
        // remaining words are still clicked.
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Click(word);
        }
        for (int i = 0; i < StepsPerLine; i++)
        {
            Engine.Step(FixedStep);
            // A load asked for during a step is handled before the next step, so the rest of the
            // line's steps run after the rebuild.
            if (SceneManager.requestedIndex >= 0)
            {
                Load(SceneManager.requestedIndex);
            }
        }
        Print();
    }

    // The shown, interactable button that answers to the word gets the click.
    void Click(string word)
    {
        // A word with no registered button is reported and ignored.
        if (!clicks.ContainsKey(word))
        {
            Console.WriteLine("unknown word: " + word);
            return;
        }
        foreach (KeyValuePair<GameObject, Action> click in clicks[word])
        {
            // The first registered button that is active in the hierarchy and interactable wins.
            // At the start of the game scene only APanel is active, so "right" reaches APanel's
            // Right button, and the other 25 are skipped.
            if (click.Key.activeInHierarchy && click.Key.GetComponent<Button>().interactable)
            {
                // Runs every call bound to that button, in the order OnClick received them.
                click.Value();
                return;
            }
        }
        Console.WriteLine("no button answers to " + word + " now");
    }

    void Load(int index)
    {
        Console.WriteLine("scene " + index + " loaded");
        // Emptying the tables on a load means the next Print lists the new scene's objects as
        // shown instead of listing the old ones as destroyed.
        clicks.Clear();
        shown.Clear();
        texts.Clear();
        positions.Clear();
        // Index 0 builds the start scene, 1 the game scene and 2 the about scene. Any other index
        // throws IndexOutOfRangeException.
        Engine.Load(new Action[] { BuildStartScene, BuildGameScene, BuildAboutScene }[index]);
    }

    void Print()
    {
        // Inactive objects are included so that an object that has just been hidden is still found
        // and compared.
        List<GameObject> objects = new List<GameObject>(UnityEngine.Object.FindObjectsOfType<GameObject>(true));
        List<string> destroyed = new List<string>();
        // The keys are copied because entries are removed while looping.
        foreach (GameObject gone in new List<GameObject>(shown.Keys))
        {
            if (!objects.Contains(gone))
            {
                destroyed.Add(Label(gone));
                shown.Remove(gone);
            }
        }
        List<string> nowShown = new List<string>();
        List<string> nowHidden = new List<string>();
        foreach (GameObject gameObject in objects)
        {
            bool was;
            shown.TryGetValue(gameObject, out was);
            Transform parent = gameObject.transform.parent;
            // A new object that starts inactive is recorded as false and is not reported.
            if (!was && gameObject.activeInHierarchy)
            {
                nowShown.Add(Label(gameObject));
            }
            else if (was && !gameObject.activeInHierarchy && (parent == null || parent.gameObject.activeInHierarchy))
            {
                nowHidden.Add(Label(gameObject)); // what its parent hides goes unsaid
            }
            // The current state is stored for the next Print's comparison.
            shown[gameObject] = gameObject.activeInHierarchy;
        }
        // Only bodies on active objects are checked. The float comparison is exact, so a move from
        // 1.00 to 1.04 still prints a line, even though it reads "1.0" both times.
        foreach (Rigidbody2D body in UnityEngine.Object.FindObjectsOfType<Rigidbody2D>(false))
        {
            float x;
            if (!positions.TryGetValue(body, out x) || x != body.position.x)
            {
                Console.WriteLine(Label(body.gameObject) + " x " + body.position.x.ToString("F1"));
            }
            positions[body] = body.position.x;
        }
        // Output order is fixed: moved bodies first, then shown, hidden and destroyed, and texts
        // last.
        PrintList("shown", nowShown);
        PrintList("hidden", nowHidden);
        PrintList("destroyed", destroyed);
        // Only Text on active objects is compared, so a change made while an object is hidden is
        // printed once it shows again.
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>(false))
        {
            string was;
            if (!texts.TryGetValue(text, out was) || was != text.text)
            {
                Console.WriteLine(Label(text.gameObject) + " reads \"" + text.text + "\"");
            }
            texts[text] = text.text;
        }
    }

    static void PrintList(string what, List<string> labels)
    {
        // An empty list prints nothing.
        if (labels.Count > 0)
        {
            Console.WriteLine(what + ": " + string.Join(", ", labels));
        }
    }

    // An object's name, after its parent's where it has one.
    public static string Label(GameObject gameObject)
    {
        Transform parent = gameObject.transform.parent;
        // Only one level of parent is named. For example, Right under APanel prints as
        // "APanel/Right", whatever lies above APanel.
        return parent == null ? gameObject.name : parent.gameObject.name + "/" + gameObject.name;
    }

    void BuildStartScene()
    {
        Make("Main Camera", null).AddComponent<Camera>();
        GameObject canvas = Make("StartScreenCanvas", null);
        StartScreenScript startScreen = canvas.AddComponent<StartScreenScript>();
        OnClick(MakeButton("StartButton", canvas), "start", startScreen.StartGame);
        OnClick(MakeButton("AboutButton", canvas), "about", startScreen.LoadAboutPage);
        OnClick(MakeButton("WebButton", canvas), "web", startScreen.OpenWebPage);
        Make("AnimalImages", null);
        // The loading canvas exists from the start but is hidden.
        Make("LoadingScreenCanvas", null).SetActive(false);
        GameObject sun = Make("Sun", null);
        sun.transform.position = new Vector3(-90, 0, 0);
        sun.AddComponent<Rigidbody2D>();
        // Wire searches the live objects, so it runs after every object it names has been made.
        Wire(startScreen, null, "MainCamera=Main Camera");
        Wire(sun.AddComponent<StartPictureScript>(), null, "Body=Sun", "tran=Sun");
    }

    void BuildGameScene()
    {
        GameObject camera = Make("Main Camera", null);
        camera.AddComponent<Camera>();
        // The camera carries a body, so a velocity set on it moves it and Print reports its x.
        camera.AddComponent<Rigidbody2D>();
        GameObject images = Make("ImagesContainer", null);
        for (char letter = 'A'; letter <= 'Z'; letter++)
        {
            // The letter images are spaced 20 apart along x: A at 0, B at 20, up to Z at 500.
            Make(letter + "Image", images).transform.position = new Vector3(20 * (letter - 'A'), 0, 0);
        }

        GameObject scorePanel = Make("ScorePanel", null);
        GameStateManager gameState = scorePanel.AddComponent<GameStateManager>();
        // An empty child of ScorePanel is made for each GameObject field, so that Wire(gameState,
        // scorePanel) below finds them by name.
        MakeArt(gameState);

        // the end-of-game canvas: the score images stacked over the unnamed 26, the best score's shown by the script
        GameObject endCanvas = Make("EndGameCanvas", null);
        EndOfGameScript endOfGame = endCanvas.AddComponent<EndOfGameScript>();
        ContinueScript continueScript = endCanvas.AddComponent<ContinueScript>();
        MakeArt(endOfGame);
        Make("TwentySixImage", endCanvas);
        // The search includes inactive objects. Only children of the end canvas with these names
        // are hidden.
        foreach (GameObject art in UnityEngine.Object.FindObjectsOfType<GameObject>(true))
        {
            if (art.transform.parent == endCanvas.transform && (art.name.StartsWith("BestScore") || art.name == "TopScoreMessage"
                || art.name == "AboveAverageText" || art.name == "AverageScoreText" || art.name == "SinglePointText"))
            {
                art.SetActive(false);
            }
        }
        OnClick(MakeButton("ContinueButton", endCanvas), "continue", continueScript.returnToStartScreen);
        // Hiding the canvas hides its whole subtree, while each child keeps its own active flag.
        endCanvas.SetActive(false);
        Make("LoadingCanvas", null).SetActive(false);

        foreach (string clip in new string[] { "CorrectSoundClip", "IncorrectClip", "HelpClip" })
        {
            Make(clip, null).AddComponent<AudioSource>();
        }
        GameObject inGamePanels = Make("InGamePanels", null);
        GameObject helpButton = MakeButton("HelpButton", inGamePanels);
        HelpButton help = helpButton.AddComponent<HelpButton>();
        OnClick(helpButton, "help", help.Help);
        OnClick(MakeButton("BackButton", inGamePanels), "back", continueScript.returnToStartScreen);
        GameObject nextButton = MakeButton("NextAnimalButton", inGamePanels);
        NextAnimalScript nextAnimal = nextButton.AddComponent<NextAnimalScript>();
        OnClick(nextButton, "next", nextAnimal.MoveToNextAnimal);
        nextButton.SetActive(false);

        // a question panel a letter: one right answer and two wrong ones, three audio clues, the tick and crosses
        for (char letter = 'A'; letter <= 'Z'; letter++)
        {
            GameObject panel = Make(letter + "Panel", inGamePanels);
            // Index 0 is the right answer, and the other two are wrong.
            GameObject[] answers = { MakeButton("Right", panel), MakeButton("Wrong", panel), MakeButton("Wrong2", panel) };
            foreach (string clue in new string[] { "AudioClueA", "AudioClueB", "AudioClueC" })
            {
                MakeButton(clue, panel);
            }
            foreach (string mark in new string[] { "Tick", "Cross", "Cross2" })
            {
                GameObject image = Make(mark, panel);
                image.AddComponent<Image>();
                image.SetActive(false);
            }
            for (int i = 0; i < answers.Length; i++)
            {
                AnswerButtonsScript answer = answers[i].AddComponent<AnswerButtonsScript>();
                // Each answer gets the other two as (i+1)%3 and (i+2)%3. For i = 1 (Wrong),
                // AnswerOne is Wrong2 and AnswerTwo is Right. The panel scope makes Wire pick this
                // panel's buttons over the 25 other panels' buttons with the same names.
                Wire(answer, panel, "AnswerOne=" + answers[(i + 1) % 3].name, "AnswerTwo=" + answers[(i + 2) % 3].name);
                if (i == 0)
                {
                    // One click on the right answer runs three calls in order: the answer's own,
                    // then both score updates.
                    OnClick(answers[i], "right", answer.CorrectAnswer, gameState.UpdateScore, endOfGame.UpdateScore);
                }
                else
                {
                    OnClick(answers[i], "wrong", answer.IncorrectAnswer);
                }
            }
            // Only APanel starts active, so the other panels' buttons cannot answer words until
            // they are shown.
            if (letter != 'A')
            {
                panel.SetActive(false);
            }
        }

        Wire(gameState, scorePanel);
        Wire(endOfGame, endCanvas);
        // The renames point fields at objects whose names differ from the field names.
        Wire(continueScript, null, "ScoreCanvas=ScorePanel", "Images=ImagesContainer", "EndOfGameCanvas=EndGameCanvas");
        Wire(help, null);
        Wire(nextAnimal, null, "Cam=Main Camera");
    }

    void BuildAboutScene()
    {
        GameObject appInfoPanel = Make("AppInfoPanel", null);
        AboutSceneScript about = appInfoPanel.AddComponent<AboutSceneScript>();
        Make("VersionText", appInfoPanel).AddComponent<Text>().text = "Version ";
        // This "back" cannot clash with the game scene's "back", because Load empties the click
        // table first.
        OnClick(MakeButton("BackButton", appInfoPanel), "back", about.ReturnToStartScene);
        Make("LoadingImage", null).SetActive(false);
        Wire(about, null);
    }

    static GameObject Make(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        // A null parent leaves the object at the root.
        gameObject.transform.parent = parent == null ? null : parent.transform;
        return gameObject;
    }

    static GameObject MakeButton(string name, GameObject parent)
    {
        GameObject button = Make(name, parent);
        button.AddComponent<Button>();
        return button;
    }

    // Missing art: an empty object under the script's, named after each of its GameObject fields.
    static void MakeArt(MonoBehaviour script)
    {
        // Each public field typed GameObject gets a child named exactly after the field.
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                Make(field.Name, script.gameObject);
            }
        }
    }

    void OnClick(GameObject button, string word, params Action[] calls)
    {
        // Registering appends, so one word can reach many buttons.
        if (!clicks.ContainsKey(word))
        {
            clicks[word] = new List<KeyValuePair<GameObject, Action>>();
        }
        // The wrapped calls run in the order given. If one throws, the calls after it do not run.
        clicks[word].Add(new KeyValuePair<GameObject, Action>(button, () => Array.ForEach(calls, call => call())));
    }

    // Sets each public field to the object of its name ("Field=Object" where the names differ), first under the scope,
    // or to that object's component of the field's type.
    static void Wire(MonoBehaviour script, GameObject scope, params string[] renames)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            string name = field.Name;
            foreach (string rename in renames)
            {
                // "Field=Object" swaps the looked-up name. For example, "Cam=Main Camera" makes
                // Cam look for Main Camera. If several renames match a field, the last one
                // applies.
                if (rename.StartsWith(name + "="))
                {
                    name = rename.Substring(name.Length + 1);
                }
            }
            GameObject target = null;
            // Inactive objects count too. The first object with the name is taken, and a later
            // match under the scope replaces it. With a null scope the first match stays.
            foreach (GameObject gameObject in UnityEngine.Object.FindObjectsOfType<GameObject>(true))
            {
                bool inScope = scope != null && gameObject.transform.parent == scope.transform;
                if (gameObject.name == name && (target == null || inScope))
                {
                    target = gameObject;
                }
            }
            // With no object of that name, the field keeps its value. A field that is not a
            // GameObject gets whatever GetComponent returns for its type.
            if (target != null)
            {
                field.SetValue(script, field.FieldType == typeof(GameObject) ? target : (object)target.GetComponent(field.FieldType));
            }
        }
    }
}
