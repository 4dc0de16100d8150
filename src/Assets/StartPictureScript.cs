using UnityEngine;
using UnityEngine.UI;

public class StartPictureScript : MonoBehaviour
{
    public Rigidbody2D Body;
    public Transform tran;

    private float velocity;

    // Use this for initialization
    void Start()
    {
        // The integer overload is used, so the speed is a whole number 1 to 4 (the upper bound is
        // exclusive).
        velocity = Random.Range(1, 5);
        Body.velocity = new Vector2(-velocity, 0);
    }

    void Update()
    {
        // always makes sure that the sun (background item) goes back and forth

        if (tran.position.x < -100)
        {
            Body.velocity = new Vector2(velocity, 0);
        }

        if (tran.position.x > 100)
        {
            Body.velocity = new Vector2(-velocity, 0);
        } 
    }
}
