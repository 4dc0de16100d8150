// Stand-in for the Unity engine: the log, random numbers, the application and the saved preferences.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine("log: " + message);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // An int from min up to max, max left out.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Application
    {
        // The version that the game's build file sets, read from the built game.
        public static string version
        {
            get { return Assembly.Load("Assembly-CSharp").GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion; }
        }

        // Stands in for the browser: it writes the address that it would open.
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("browser opens: " + url);
        }
    }

    // Kept as key=value lines in a plain text file in the working directory, so that they outlive a run.
    public static class PlayerPrefs
    {
        public const string FileName = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value.ToString();
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pref in prefs)
            {
                lines.Add(pref.Key + "=" + pref.Value);
            }
            // The file is written at once, while Unity keeps the change in memory until quit or
            // PlayerPrefs.Save.
            File.WriteAllLines(FileName, lines);
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    int split = line.IndexOf('=');
                    prefs[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            return prefs;
        }
    }
}
