using System;
using UnityEngine;

namespace StarterPack
{
    /// <summary>
    /// The More Games panel: while it is displayed, AdsManager holds its banners back
    /// </summary>
    public class CrossPromoManager : MonoBehaviour
    {
        public event Action OnMoreGamesPlayGameClicked;

        private static CrossPromoManager _instance;
        private bool isMoreGamesDisplayed = false;

        public static CrossPromoManager SharedInstance { get { return _instance; } }

        public bool IsMoreGamesDisplayed()
        {
            return this.isMoreGamesDisplayed;
        }

        public void ShowMoreGames()
        {
            this.isMoreGamesDisplayed = true;
        }

        /// <summary>
        /// The Play Game button of the More Games panel
        /// </summary>
        public void OnPlayGameClicked()
        {
            this.isMoreGamesDisplayed = false;
            if (this.OnMoreGamesPlayGameClicked != null)
            {
                this.OnMoreGamesPlayGameClicked();
            }
        }

        private void Awake()
        {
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
