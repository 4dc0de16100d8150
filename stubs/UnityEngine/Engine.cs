// Stand-in for the Unity engine: what Unity's player does by itself, here called by the host.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        // Replaces the scene's objects with those that build makes and wires, then wakes them.
        public static void Load(Action build)
        {
            GameObject.scene.Clear();
            SceneManagement.SceneManager.requestedIndex = -1;
            build();
            AwakeActive();
        }

        // One fixed step and one frame: Start once, FixedUpdate, the physics step, Update.
        public static void Step(float step)
        {
            foreach (GameObject gameObject in Scripted())
            {
                // Start is flagged per object, unlike Unity's per script, so a script added after
                // the first step never gets Start.
                if (!gameObject.started)
                {
                    gameObject.started = true;
                    gameObject.SendMessage("Start");
                }
            }
            foreach (GameObject gameObject in Scripted())
            {
                gameObject.SendMessage("FixedUpdate");
            }
            Physics2D.Simulate(step);
            foreach (GameObject gameObject in Scripted())
            {
                gameObject.SendMessage("Update");
            }
        }

        // Awake runs once, when an object is first active in the hierarchy.
        internal static void AwakeActive()
        {
            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                if (!gameObject.awoken && gameObject.activeInHierarchy)
                {
                    gameObject.awoken = true;
                    gameObject.SendMessage("Awake");
                }
            }
        }

        static GameObject[] Scripted()
        {
            return Object.FindObjectsOfType<MonoBehaviour>(false).Select(script => script.gameObject).Distinct().ToArray();
        }
    }
}
