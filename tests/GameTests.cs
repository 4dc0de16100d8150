// One test a job, played through the example's scenes and words as a player would.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds a game with new Game, drives it with words passed to Play, and checks which
/// labelled objects are shown or gone, component fields, the saved high score and the console lines
/// that the stubbed sound and browser write. The constructor runs before every test, so each test
/// starts with no saved preferences and with its own captured output.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Numbers[i] is the word for i, from 0 to 26, and builds the labels of the score images, so a
    /// score of 5 looks for FiveImage.
    /// </summary>
    static readonly string[] Numbers = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
        "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen", "Twenty",
        "TwentyOne", "TwentyTwo", "TwentyThree", "TwentyFour", "TwentyFive", "TwentySix" };

    /// <summary>
    /// Console.SetOut sends every console write here, so sound and browser lines can be searched as
    /// text.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // The high score starts at 0 in every test, and File.Delete does nothing when the file is
        // missing.
        File.Delete(PlayerPrefs.FileName);
        Console.SetOut(output);
    }

    // The object of the current scene with this label, shown or hidden.
    static GameObject Find(string label)
    {
        // Inactive objects are searched too, so a hidden object is found, while a destroyed
        // object, which is no longer in the scene list, gives null.
        return Array.Find(UnityEngine.Object.FindObjectsOfType<GameObject>(true), gameObject => Game.Label(gameObject) == label);
    }

    static bool Shown(string label)
    {
        return Find(label) != null && Find(label).activeInHierarchy;
    }

    // From the start screen, the whole game with this many right answers first.
    static Game PlayGame(int rightAnswers)
    {
        Game game = new Game();
        game.Play("start");
        // Each question is answered and then followed by next, the last one included. With
        // rightAnswers 3, questions 0 to 2 get right and 3 to 25 get wrong, for a score of 3.
        for (int question = 0; question < 26; question++)
        {
            game.Play(question < rightAnswers ? "right" : "wrong");
            game.Play("next");
        }
        return game;
    }

    [Fact]
    public void StartScreenButtonsLoadTheGameTheAboutPageAndTheWebPage()
    {
        Game game = new Game();
        game.Play("web");
        Assert.Contains("browser opens: http://www.portfolio.example", output.ToString());
        game.Play("about");
        Assert.True(Shown("AppInfoPanel"));
        new Game().Play("start");
        Assert.True(Shown("InGamePanels/APanel"));
    }

    [Fact]
    public void SunDriftsAndTurnsBackPastMinusOneHundred()
    {
        Game game = new Game();
        // An empty word list still runs the game, and one run takes the sun left of -90. Four more
        // runs turn its velocity to the right.
        game.Play("");
        Rigidbody2D sun = Find("Sun").GetComponent<Rigidbody2D>();
        Assert.True(sun.position.x < -90);
        for (int line = 0; line < 4; line++)
        {
            game.Play("");
        }
        Assert.True(sun.velocity.x > 0);
    }

    [Theory]
    [InlineData("right", 1, "sound: CorrectSoundClip")]
    [InlineData("wrong", 0, "sound: IncorrectClip")]
    public void AnswerRevealsTheTickAndCrossesAndLocksTheAnswers(string word, int points, string sound)
    {
        Game game = new Game();
        game.Play("start");
        // The second answer must be ignored: wrong then right keeps the score at 0, and right then
        // right keeps it at 1.
        game.Play(word);
        game.Play("right");
        Assert.True(Shown("APanel/Tick") && Shown("APanel/Cross") && Shown("APanel/Cross2") && Shown("InGamePanels/NextAnimalButton"));
        Assert.False(Shown("APanel/AudioClueA") || Shown("APanel/AudioClueB") || Shown("APanel/AudioClueC"));
        foreach (string answer in new string[] { "Right", "Wrong", "Wrong2" })
        {
            Assert.False(Find("APanel/" + answer).GetComponent<Button>().interactable);
        }
        Assert.Equal(points, Find("ScorePanel").GetComponent<GameStateManager>().score);
        Assert.Contains(sound, output.ToString());
    }

    [Fact]
    public void HelpPlaysTheHelpClip()
    {
        Game game = new Game();
        game.Play("start");
        game.Play("help");
        Assert.Contains("sound: HelpClip", output.ToString());
    }

    [Fact]
    public void EachRightAnswerDestroysTheTopNumberImage()
    {
        Game game = new Game();
        game.Play("start");
        game.Play("right");
        // The Zero image is removed from the scene, not just hidden, and One stays shown.
        Assert.Null(Find("ScorePanel/Zero"));
        Assert.True(Shown("ScorePanel/One"));
        game.Play("next");
        game.Play("right");
        Assert.Null(Find("ScorePanel/One"));
    }

    [Fact]
    public void NextSlidesTheCameraToTheNextAnimalOnceAndEndsAfterZ()
    {
        Game game = new Game();
        game.Play("start");
        game.Play("wrong");
        // Two nexts in one Play must move the camera only once, so it stops between 20 and 21.
        game.Play("next next");
        float x = Find("Main Camera").GetComponent<Rigidbody2D>().position.x;
        Assert.True(x >= 20 && x < 21);
        Assert.True(Shown("InGamePanels/BPanel") && !Shown("InGamePanels/APanel") && !Shown("InGamePanels/NextAnimalButton"));
        PlayGame(0);
        Assert.True(Shown("EndGameCanvas") && !Shown("InGamePanels") && !Shown("ImagesContainer"));
    }

    [Fact]
    public void EndScreenShowsTheBandTheScoreAndTheBestScoreSavedOnlyWhenBeaten()
    {
        int best = 0;
        // The order reaches each band edge and checks the save rule. The best runs 14, 14, 14, 14,
        // 15, 26, 26, so after a score of 5 the Fourteen best image stays and the saved Highscore
        // does not drop.
        foreach (int score in new int[] { 14, 5, 1, 4, 15, 26, 0 })
        {
            PlayGame(score);
            best = Math.Max(best, score);
            Assert.Equal(score == 26, Shown("EndGameCanvas/TopScoreMessage"));
            Assert.Equal(score >= 15 && score <= 25, Shown("EndGameCanvas/AboveAverageText"));
            Assert.Equal(score >= 5 && score <= 14, Shown("EndGameCanvas/AverageScoreText"));
            Assert.Equal(score <= 4, Shown("EndGameCanvas/BelowScoreText"));
            Assert.Equal(score == 1, Shown("EndGameCanvas/SinglePointText"));
            Assert.Equal(score != 1, Shown("EndGameCanvas/MultiplePointsText"));
            // With a score of 4, ThreeImage must no longer exist while FourImage is shown.
            Assert.True(score == 0 || Find("EndGameCanvas/" + Numbers[score - 1] + "Image") == null);
            Assert.True(Shown("EndGameCanvas/" + Numbers[score] + "Image"));
            Assert.True(Shown("EndGameCanvas/BestScore" + Numbers[best] + "Image"));
            Assert.Equal(score == best, Shown("EndGameCanvas/BestScore" + Numbers[score] + "Image"));
            Assert.Equal(best, PlayerPrefs.GetInt("Highscore", 0));
        }
    }

    [Fact]
    public void ContinueAndBackReturnToTheStartScreen()
    {
        Game game = new Game();
        game.Play("start");
        game.Play("back");
        Assert.True(Shown("StartScreenCanvas"));
        game = PlayGame(3);
        game.Play("continue");
        Assert.True(Shown("StartScreenCanvas"));
    }

    [Fact]
    public void AboutPageShowsTheBuildVersionAndGoesBack()
    {
        Game game = new Game();
        game.Play("about");
        Assert.Equal("Version 1.0", Find("AppInfoPanel/VersionText").GetComponent<Text>().text);
        game.Play("back");
        Assert.True(Shown("StartScreenCanvas"));
    }
}
