/*
 * Holds the game's ad settings, filled in from the inspector, on a single object that survives
 * scene loads and is reached through SharedInstance.
 */
using UnityEngine;

namespace StarterPack
{
    /// <summary>
    /// The game's settings, as they are set in the Unity inspector
    /// </summary>
    public class Configuration : MonoBehaviour
    {
        public AccountTitle AccountUsed;
        public string GameID;
        public bool IsTestEnabled;
        public Banner[] Banners;
        public int VideoReward;

        private static Configuration _instance;

        public static Configuration SharedInstance { get { return _instance; } }

        private void Awake()
        {
            // The first instance to wake becomes the shared one, and any later one destroys its
            // whole GameObject.
            if (_instance == null)
            {
                _instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }
}
