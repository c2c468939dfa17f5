// Stand-in for the game engine's PlayerPrefs, not the engine: saved values held in memory.
using System.Collections.Generic;

namespace UnityEngine {
    public static class PlayerPrefs {
        /// <summary>
        /// Values live only in memory for this process, whereas Unity keeps them on disk between
        /// runs.
        /// </summary>
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static bool HasKey (string key) {
            return saved.ContainsKey(key);
        }

        public static int GetInt (string key) {
            return saved.GetValueOrDefault(key) is int value ? value : 0;
        }

        public static void SetInt (string key, int value) {
            saved[key] = value;
        }

        public static float GetFloat (string key) {
            return saved.GetValueOrDefault(key) is float value ? value : 0;
        }

        public static void SetFloat (string key, float value) {
            saved[key] = value;
        }

        public static void DeleteAll () {
            saved.Clear();
        }
    }
}
