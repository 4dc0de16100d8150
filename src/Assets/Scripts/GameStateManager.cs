/*
 * Keeps an in-game point count; each UpdateScore call adds one and destroys the GameObject for the
 * previous count. The objects cover counts 0 to 26, and only those for 0 to 25 are ever destroyed.
 * The count starts from the public score field's value, 0 unless set on the component in the
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameStateManager : MonoBehaviour {

    /// <summary>
    /// Public and serialized, so its starting value comes from the scene. Other code can also
    /// change it, which shifts which object the next UpdateScore destroys.
    /// </summary>
    public int score;
    public GameObject Zero;
    public GameObject One;
    public GameObject Two;
    public GameObject Three;
    public GameObject Four;
    public GameObject Five;
    public GameObject Six;
    public GameObject Seven;
    public GameObject Eight;
    public GameObject Nine;
    public GameObject Ten;
    public GameObject Eleven;
    public GameObject Twelve;
    public GameObject Thirteen;
    public GameObject Fourteen;
    public GameObject Fifteen;
    public GameObject Sixteen;
    public GameObject Seventeen;
    public GameObject Eighteen;
    public GameObject Ninteen;
    public GameObject Twenty;
    public GameObject TwentyOne;
    public GameObject TwentyTwo;
    public GameObject TwentyThree;
    public GameObject TwentyFour;
    public GameObject TwentyFive;
    public GameObject TwentySix;

    /// <summary>
    /// One call per point. Example: from 0, the third call raises score to 3 and destroys Two; the
    /// first two calls already destroyed Zero and One.
    /// </summary>
    public void UpdateScore()
    {
        score += 1;
        Debug.Log("Score: " + score);

        DestroyLastImage();
    }

    /// <summary>
    /// Maps the new total n to the object for n-1, for n from 1 to 26; other totals destroy
    /// nothing, and TwentySix is never destroyed here.
    /// </summary>
    void DestroyLastImage()
    {
        if(score == 1)
        {
            Destroy(Zero);
        }
        else if(score == 2)
        {
            Destroy(One);
        }
        else if(score == 3)
        {
            Destroy(Two);
        }
        else if (score == 4)
        {
            Destroy(Three);
        }
        else if(score == 5)
        {
            Destroy(Four);
        }
        else if (score == 6)
        {
            Destroy(Five);
        }
        else if(score == 7)
        {
            Destroy(Six);
        }
        else if (score == 8)
        {
            Destroy(Seven);
        }
        else if (score == 9)
        {
            Destroy(Eight);
        }
        else if (score == 10)
        {
            Destroy(Nine);
        }
        else if (score == 11)
        {
            Destroy(Ten);
        }
        else if(score == 12)
        {
            Destroy(Eleven);
        }
        else if (score == 13)
        {
            Destroy(Twelve);
        }
        else if (score == 14)
        {
            Destroy(Thirteen);
        }
        else if (score == 15)
        {
            Destroy(Fourteen);
        }
        else if (score == 16)
        {
            Destroy(Fifteen);
        }
        else if (score == 17)
        {
            Destroy(Sixteen);
        }
        else if (score == 18)
        {
            Destroy(Seventeen);
        }
        else if (score == 19)
        {
            Destroy(Eighteen);
        }
        else if (score == 20)
        {
            Destroy(Ninteen);
        }
        else if (score == 21)
        {
            Destroy(Twenty);
        }
        else if (score == 22)
        {
            Destroy(TwentyOne);
        }
        else if (score == 23)
        {
            Destroy(TwentyTwo);
        }
        else if (score == 24)
        {
            Destroy(TwentyThree);
        }
        else if (score == 25)
        {
            Destroy(TwentyFour);
        }
        else if(score == 26)
        {
            Destroy(TwentyFive);
        }
    }
}
