/*
 * Drives the end-of-game panel: counts points, picks a feedback message by score band, destroys
 * the number image for the previous count, and keeps a best score in PlayerPrefs under the
 * "Highscore" key. Awake reads the stored best and shows its best-score image. Each UpdateScore
 * call adds one point and passes the new total to UpdateEndOfGameMessages. That method sets the
 * message objects, calls UpdateScoreImages and saveBestScore, then shows the higher of the total
 * and the stored best. The best in currentHighscore is set only by loadBestScore and is not
 * refreshed after a save.
 */
using UnityEngine;

public class EndOfGameScript : MonoBehaviour {

    /// <summary>
    /// Points earned so far; starts at 0 and only UpdateScore raises it, by one per call.
    /// </summary>
    int score;
    /// <summary>
    /// Best score read by loadBestScore; it stays at its previous value (0 before any successful
    /// read) if the read throws. Nothing here writes a new best back into it, so for the whole game
    /// it holds the value read at the start.
    /// </summary>
    int currentHighscore;
    /// <summary>
    /// Set by the first UpdateScore call so later calls skip reloading; Awake checks it but does
    /// not set it, so the first point triggers one more read.
    /// </summary>
    bool highScoreLoaded;

    /// <summary>
    /// UpdateEndOfGameMessages turns exactly one of the four band messages on for any total of 1 or
    /// more, plus exactly one of the single-point and multiple-points texts.
    /// </summary>
    public GameObject TopScoreMessage;
    public GameObject AboveAverageText;
    public GameObject AverageScoreText;
    public GameObject BelowScoreText;
    public GameObject SinglePointText;
    public GameObject MultiplePointsText;

    /// <summary>
    /// Number images for counts 0 to 25; UpdateScoreImages destroys the one for n-1 when the total
    /// reaches n. After n points, the images for 0 through n-1 are gone, provided every point came
    /// through UpdateScore.
    /// </summary>
    public GameObject ZeroImage;
    public GameObject OneImage;
    public GameObject TwoImage;
    public GameObject ThreeImage;
    public GameObject FourImage;
    public GameObject FiveImage;
    public GameObject SixImage;
    public GameObject SevenImage;
    public GameObject EightImage;
    public GameObject NineImage;
    public GameObject TenImage;
    public GameObject ElevenImage;
    public GameObject TwelveImage;
    public GameObject ThirteenImage;
    public GameObject FourteenImage;
    public GameObject FifteenImage;
    public GameObject SixteenImage;
    public GameObject SeventeenImage;
    public GameObject EighteenImage;
    public GameObject NineteenImage;
    public GameObject TwentyImage;
    public GameObject TwentyOneImage;
    public GameObject TwentyTwoImage;
    public GameObject TwentyThreeImage;
    public GameObject TwentyFourImage;
    public GameObject TwentyFiveImage;

    /// <summary>
    /// Best-score images for values 0 to 26, switched on by displayHighScore; no image exists for a
    /// best above 26.
    /// </summary>
    public GameObject BestScoreZeroImage;
    public GameObject BestScoreOneImage;
    public GameObject BestScoreTwoImage;
    public GameObject BestScoreThreeImage;
    public GameObject BestScoreFourImage;
    public GameObject BestScoreFiveImage;
    public GameObject BestScoreSixImage;
    public GameObject BestScoreSevenImage;
    public GameObject BestScoreEightImage;
    public GameObject BestScoreNineImage;
    public GameObject BestScoreTenImage;
    public GameObject BestScoreElevenImage;
    public GameObject BestScoreTwelveImage;
    public GameObject BestScoreThirteenImage;
    public GameObject BestScoreFourteenImage;
    public GameObject BestScoreFifteenImage;
    public GameObject BestScoreSixteenImage;
    public GameObject BestScoreSeventeenImage;
    public GameObject BestScoreEighteenImage;
    public GameObject BestScoreNineteenImage;
    public GameObject BestScoreTwentyImage;
    public GameObject BestScoreTwentyOneImage;
    public GameObject BestScoreTwentyTwoImage;
    public GameObject BestScoreTwentyThreeImage;
    public GameObject BestScoreTwentyFourImage;
    public GameObject BestScoreTwentyFiveImage;
    public GameObject BestScoreTwentySixImage;

    /// <summary>
    /// Loads the stored best and shows its image when the object wakes, so a first run with no
    /// saved key shows the zero image.
    /// </summary>
    void Awake()
    {
        // If UpdateScore already ran before this object's Awake (possible when the object starts
        // inactive), the flag is set and Awake skips both steps.
        if (highScoreLoaded == false)
        {
            Debug.Log("This is the awake call to update highscore");
            loadBestScore();
            // Shows the stored best while score is still 0; UpdateEndOfGameMessages later shows
            // the larger of the two.
            displayHighScore(currentHighscore);
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// One call per point. Example: with a stored best of 5, the sixth call makes score 6. That
    /// total falls in the average band, destroys FiveImage, writes 6 to PlayerPrefs and shows
    /// BestScoreSixImage.
    /// </summary>
    public void UpdateScore()
    {
        score++;
        Debug.Log("End of game panel score updated. Score : " + score);

        // Reloads the stored best on the first point only; the flag then keeps currentHighscore
        // fixed for the rest of the game.
        if (highScoreLoaded == false)
        {
            loadBestScore();
            highScoreLoaded = true;
        }

        // Passes the field's new value; inside the method the parameter of the same name shadows
        // the field.
        UpdateEndOfGameMessages(score); 
    }

    /// <summary>
    /// Public, so it can also be called directly with any total; it acts on the parameter, not the
    /// score field. A total of 0 or below matches no band, so messages, number images and the
    /// stored key are left untouched, and only the best-score display runs.
    /// </summary>
    public void UpdateEndOfGameMessages(int score)
    {
        if (score > 0 && score <= 4)
        {
            Debug.Log("End of game group set at : Below average");

            TopScoreMessage.SetActive(false);
            AboveAverageText.SetActive(false);
            AverageScoreText.SetActive(false);
            BelowScoreText.SetActive(true);
            // Exactly one point uses singular wording; 2 to 4 use the plural text, as do all
            // higher bands.
            if (score == 1)
            {
                SinglePointText.SetActive(true);
                MultiplePointsText.SetActive(false);
            }
            else
            {
                SinglePointText.SetActive(false);
                MultiplePointsText.SetActive(true);
            }
            UpdateScoreImages(score);
            saveBestScore(score);
        }
        else if (score >= 5 && score <= 14)
        {
            // Totals 5 through 14, with plural wording.
            Debug.Log("End of game group set at : Average");

            TopScoreMessage.SetActive(false);
            AboveAverageText.SetActive(false);
            AverageScoreText.SetActive(true);
            BelowScoreText.SetActive(false);
            SinglePointText.SetActive(false);
            MultiplePointsText.SetActive(true);
            UpdateScoreImages(score);
            saveBestScore(score);
        }

        else if (score >= 15 && score <= 25)
        {
            // Totals 15 through 25, with plural wording.
            Debug.Log("End of game group set at : Above average");
            TopScoreMessage.SetActive(false);
            AboveAverageText.SetActive(true);
            AverageScoreText.SetActive(false);
            BelowScoreText.SetActive(false);
            SinglePointText.SetActive(false);
            MultiplePointsText.SetActive(true);
            UpdateScoreImages(score);
            saveBestScore(score);
        }

        else if (score >= 26)
        {
            // Any total of 26 or more gets the top-score message, though UpdateScoreImages and
            // displayHighScore act only up to 26.
            Debug.Log("End of game group set at : Top score");
            TopScoreMessage.SetActive(true);
            AboveAverageText.SetActive(false);
            AverageScoreText.SetActive(false);
            BelowScoreText.SetActive(false);
            SinglePointText.SetActive(false);
            MultiplePointsText.SetActive(true);
            UpdateScoreImages(score);
            saveBestScore(score);
        }

        // Shows the larger of the new total and the best read at the start. Example: best 3, total
        // 4 shows BestScoreFourImage. The BestScoreThreeImage switched on by Awake stays active,
        // because displayHighScore never switches images off.
        if (currentHighscore < score)
        {
            displayHighScore(score);
        } else
        {
            displayHighScore(currentHighscore);
        }

    }

    /// <summary>
    /// Writes the total under the "Highscore" key only when it beats the best read at the start.
    /// Because that best is not refreshed, a run that passes it rewrites the key on each later
    /// point; through UpdateScore each write is one higher than the last. Any exception is logged
    /// and swallowed, so a failed write leaves the game running with the old stored value.
    /// </summary>
    void saveBestScore(int score)
    {
        try
        {
            if (currentHighscore < score)
            {
                PlayerPrefs.SetInt("Highscore", score);
                Debug.Log("High score beaten. Save attemped");
                Debug.Log("Game data saved. High score now set to " + score);
            }
            else
            {
                Debug.Log("High score not beaten. No save attempted.");
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("ERROR: Attempted save failed.");
            Debug.Log("Exception message: " + e.Message);
        }
    }

    /// <summary>
    /// Reads the "Highscore" key into currentHighscore, getting 0 when the key has never been
    /// written. If the read throws, the error is logged and currentHighscore keeps its previous
    /// value.
    /// </summary>
    void loadBestScore()
    {
        Debug.Log("Loading of game data attemped.");
        try
        {
            currentHighscore = PlayerPrefs.GetInt("Highscore", 0);
            Debug.Log("Game data Loaded. High score now set to " + currentHighscore);
        }
        catch (System.Exception e)
        {
            Debug.Log("ERROR: Attempted load of game data failed. High score not set.");
            Debug.Log("Exception message: " + e.Message);
        }
    }

    /// <summary>
    /// Destroys the number image for the count just passed: a total of n removes the image for n-1,
    /// for n from 1 to 26. Example: total 3 destroys TwoImage. Totals of 0 or below, or above 26,
    /// destroy nothing. A destroyed image does not come back if a lower total is passed later.
    /// </summary>
    void UpdateScoreImages(int score)
    {
        if (score == 1)
        {
            Debug.Log("Hit Case 1 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(ZeroImage);
        }
        else if (score == 2)
        {
            Debug.Log("Hit Case 2 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(OneImage);
        }
        else if (score == 3)
        {
            Debug.Log("Hit Case 3 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwoImage);
        }
        else if (score == 4)
        {
            Debug.Log("Hit Case 4 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(ThreeImage);
        }
        else if (score == 5)
        {
            Debug.Log("Hit Case 5 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(FourImage);
        }
        else if (score == 6)
        {
            Debug.Log("Hit Case 6 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(FiveImage);
        }
        else if (score == 7)
        {
            Debug.Log("Hit Case 7 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(SixImage);
        }
        else if (score == 8)
        {
            Debug.Log("Hit Case 8 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(SevenImage);
        }
        else if (score == 9)
        {
            Debug.Log("Hit Case 9 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(EightImage);
        }
        else if (score == 10)
        {
            Debug.Log("Hit Case 10 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(NineImage);
        }
        else if (score == 11)
        {
            Debug.Log("Hit Case 11 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TenImage);
        }
        else if (score == 12)
        {
            Debug.Log("Hit Case 12 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(ElevenImage);
        }
        else if (score == 13)
        {
            Debug.Log("Hit Case 13 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwelveImage);
        }
        else if (score == 14)
        {
            Debug.Log("Hit Case 14 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(ThirteenImage);
        }
        else if (score == 15)
        {
            Debug.Log("Hit Case 15 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(FourteenImage);
        }
        else if (score == 16)
        {
            Debug.Log("Hit Case 16 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(FifteenImage);
        }
        else if (score == 17)
        {
            Debug.Log("Hit Case 17 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(SixteenImage);
        }
        else if (score == 18)
        {
            Debug.Log("Hit Case 18 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(SeventeenImage);
        }
        else if (score == 19)
        {
            Debug.Log("Hit Case 19 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(EighteenImage);
        }
        else if (score == 20)
        {
            Debug.Log("Hit Case 20 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(NineteenImage);
        }
        else if (score == 21)
        {
            Debug.Log("Hit Case 21 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwentyImage);
        }
        else if (score == 22)
        {
            Debug.Log("Hit Case 22 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwentyOneImage);
        }
        else if (score == 23)
        {
            Debug.Log("Hit Case 23 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwentyTwoImage);
        }
        else if (score == 24)
        {
            Debug.Log("Hit Case 24 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwentyThreeImage);
        }
        else if (score == 25)
        {
            Debug.Log("Hit Case 25 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            Destroy(TwentyFourImage);
        }
        else if (score == 26)
        {
            Debug.Log("Hit Case 26 - End of game panel.");
            Debug.Log("Destroyed end of game number: " + (score - 1));
            // Last case: TwentyFiveImage is the highest number image, so totals past 26 leave the
            // images as they are.
            Destroy(TwentyFiveImage);
        }
    }

    /// <summary>
    /// Switches on the best-score image for a value from 0 to 26 and does nothing for other values.
    /// It never switches any off, so each call adds to the images already shown.
    /// </summary>
    void displayHighScore(int score)
    {
        // Zero is a real case here, reached from Awake when no best has been saved yet.
        if (score == 0)
        {
            BestScoreZeroImage.SetActive(true);
            Debug.Log("Best score zero image activated");
        }
        else if (score == 1)
        {
            BestScoreOneImage.SetActive(true);
            Debug.Log("Best score one image activated");
        }
        else if (score == 2)
        {
            BestScoreTwoImage.SetActive(true);
            Debug.Log("Best score two image activated");
        }
        else if (score == 3)
        {
            BestScoreThreeImage.SetActive(true);
            Debug.Log("Best score three image activated");
        }
        else if (score == 4)
        {
            BestScoreFourImage.SetActive(true);
            Debug.Log("Best score four image activated");
        }
        else if (score == 5)
        {
            BestScoreFiveImage.SetActive(true);
            Debug.Log("Best score five image activated");
        }
        else if (score == 6)
        {
            BestScoreSixImage.SetActive(true);
            Debug.Log("Best score six image activated");
        }
        else if (score == 7)
        {
            BestScoreSevenImage.SetActive(true);
            Debug.Log("Best score seven image activated");
        }
        else if (score == 8)
        {
            BestScoreEightImage.SetActive(true);
            Debug.Log("Best score eight image activated");
        }
        else if (score == 9)
        {
            BestScoreNineImage.SetActive(true);
            Debug.Log("Best score nine image activated");
        }
        else if (score == 10)
        {
            BestScoreTenImage.SetActive(true);
            Debug.Log("Best score ten image activated");
        }
        else if (score == 11)
        {
            BestScoreElevenImage.SetActive(true);
            Debug.Log("Best score eleven image activated");
        }
        else if (score == 12)
        {
            BestScoreTwelveImage.SetActive(true);
            Debug.Log("Best score twelve image activated");
        }
        else if (score == 13)
        {
            BestScoreThirteenImage.SetActive(true);
            Debug.Log("Best score thirteen image activated");
        }
        else if (score == 14)
        {
            BestScoreFourteenImage.SetActive(true);
            Debug.Log("Best score fourteen image activated");
        }
        else if (score == 15)
        {
            BestScoreFifteenImage.SetActive(true);
            Debug.Log("Best score fifteen image activated");
        }
        else if (score == 16)
        {
            BestScoreSixteenImage.SetActive(true);
            Debug.Log("Best score sixteen image activated");
        }
        else if (score == 17)
        {
            BestScoreSeventeenImage.SetActive(true);
            Debug.Log("Best score seventeen image activated");
        }
        else if (score == 18)
        {
            BestScoreEighteenImage.SetActive(true);
            Debug.Log("Best score eighteen image activated");
        }
        else if (score == 19)
        {
            BestScoreNineteenImage.SetActive(true);
            Debug.Log("Best score nineteen image activated");
        }
        else if (score == 20)
        {
            BestScoreTwentyImage.SetActive(true);
            Debug.Log("Best score twenty image activated");
        }
        else if (score == 21)
        {
            BestScoreTwentyOneImage.SetActive(true);
            Debug.Log("Best score twenty one image activated");
        }
        else if (score == 22)
        {
            BestScoreTwentyTwoImage.SetActive(true);
            Debug.Log("Best score twenty two image activated");
        }
        else if (score == 23)
        {
            BestScoreTwentyThreeImage.SetActive(true);
            Debug.Log("Best score twenty three image activated");
        }
        else if (score == 24)
        {
            BestScoreTwentyFourImage.SetActive(true);
            Debug.Log("Best score twenty four image activated");
        }
        else if (score == 25)
        {
            BestScoreTwentyFiveImage.SetActive(true);
            Debug.Log("Best score twenty five image activated");
        }
        else if (score == 26)
        {
            // Highest case: a best of 27 or more shows no best-score image.
            BestScoreTwentySixImage.SetActive(true);
            Debug.Log("Best score twenty six image activated");
        }
    }
}
