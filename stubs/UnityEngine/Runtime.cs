// Stand-in for the Unity engine's runtime services the scripts call: time, input from the host's
// stand-in keyboard, the network state, sound (no device: a source only notes that it played) and
// PlayerPrefs, kept in a plain text file so that progress lasts between runs as on a device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The length of the current frame, scaled by timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        public static float GetAxis(string axisName)
        {
            float value;
            return Host.axes.TryGetValue(axisName, out value) ? value : 0;
        }

        public static bool GetKeyDown(string name)
        {
            return Host.keysDown.Contains(name);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// The machine's own network state, which the host may set.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = MachineReachability();

        internal static NetworkReachability MachineReachability()
        {
            return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    /// <summary>
    /// Saved in the file named by the PLAYERPREFS_FILE environment variable, by default
    /// PlayerPrefs.txt in the working directory, one "key=value" a line.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string loadedPath;
        private static Dictionary<string, float> prefs;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float value;
            return Prefs().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Prefs()[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs().Clear();
            Save();
        }

        /// <summary>
        /// Read from the file once, then kept in memory and written back on every change.
        /// </summary>
        private static Dictionary<string, float> Prefs()
        {
            if (FilePath != loadedPath)
            {
                loadedPath = FilePath;
                prefs = !File.Exists(loadedPath) ? new Dictionary<string, float>() : File.ReadAllLines(loadedPath)
                    .Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture));
            }
            return prefs;
        }

        private static void Save()
        {
            File.WriteAllLines(loadedPath, prefs.Select(pair => pair.Key + "=" + pair.Value.ToString("R", CultureInfo.InvariantCulture)));
        }
    }
}
