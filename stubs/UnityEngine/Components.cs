// Stand-in for the Unity engine: the camera, the 2D physics, sound and colours.
namespace UnityEngine
{
    public class Camera : Component
    {
        public Color backgroundColor;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public Vector2 position
        {
            get { return new Vector2(transform.position.x, transform.position.y); }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }
    }

    public static class Physics2D
    {
        // Moves each body of an active object by its velocity over the step; there is no gravity.
        public static void Simulate(float step)
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>(false))
            {
                body.position = new Vector2(body.position.x + body.velocity.x * step, body.position.y + body.velocity.y * step);
            }
        }
    }

    // Stands in for the sound device: it writes a line naming the object whose clip plays.
    public class AudioSource : Component
    {
        public void Play()
        {
            System.Console.WriteLine("sound: " + gameObject.name);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }
}
