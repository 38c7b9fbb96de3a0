/// <summary>
/// This scripts modifies the player preference values by encrypting and decrypting it to avoid tempering
/// </summary>
using System;
using UnityEngine;

namespace Secure
{
    /// <summary>
    /// SecurePlayerPrefs class is wrapper around UnityEngine.PlayerPrefs
    /// </summary>
    public static class SecurePlayerPrefs
    {
        /// <summary>
        /// This method sets bool values in the player prefs
        /// </summary>
        /// <param name="key">Key Value</param>
        /// <param name="value">Bool Value</param>
        /// <param name="shouldEncrypt">True - encrypts the value & False - saves it without encrypting</param>
        public static void SetBool(string key, bool value, bool shouldEncrypt = true)
        {
            SetInt(key, value ? 1 : 0, shouldEncrypt);
        }

        /// <summary>
        /// Returns the bool value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>Bool value of the key in the player prefs</returns>
        public static bool GetBool(string key, bool isEncrypted = true)
        {
            return GetInt(key, isEncrypted) == 1;
        }

        /// <summary>
        /// Returns the bool value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>Bool value of the key in the player prefs</returns>
        public static bool GetBool(string key, bool defaultValue, bool isEncrypted = true)
        {
            return GetInt(key, defaultValue ? 1 : 0, isEncrypted) == 1;
        }

        /// <summary>
        /// This method sets bool values in the player prefs
        /// </summary>
        /// <param name="key">Key Value</param>
        /// <param name="value">Int Value</param>
        /// <param name="shouldEncrypt">True - encrypts the value & False - saves it without encrypting</param>
        public static void SetInt(string key, int value, bool shouldEncrypt = true)
        {
            if (shouldEncrypt)
            {
                PlayerPrefs.SetString(key, SecurityManager.Encrypt(value));
            }
            else
            {
                PlayerPrefs.SetInt(key, value);
            }
        }

        /// <summary>
        /// Returns the int value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>Int value of the key in the player prefs</returns>
        public static int GetInt(string key, bool isEncrypted = true)
        {
            if (PlayerPrefs.HasKey(key))
            {
                int val;
                if (isEncrypted)
                {
                    SecurityManager.Decrypt(PlayerPrefs.GetString(key), out val);
                }
                else
                {
                    val = PlayerPrefs.GetInt(key);
                }

                return val;
            }
            return Int32.MinValue;
        }

        /// <summary>
        /// Returns the int value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>Int value of the key in the player prefs</returns>
        public static int GetInt(string key, int defaultValue, bool isEncrypted = true)
        {
            int val = defaultValue;
            if (PlayerPrefs.HasKey(key))
            {
                if (isEncrypted)
                {
                    SecurityManager.Decrypt(PlayerPrefs.GetString(key), out val);
                }
                else
                {
                    val = PlayerPrefs.GetInt(key, defaultValue);
                }
            }

            return val;
        }

        /// <summary>
        /// This method sets float value in the player prefs
        /// </summary>
        /// <param name="key">Key Value</param>
        /// <param name="value">float Value</param>
        /// <param name="shouldEncrypt">True - encrypts the value & False - saves it without encrypting</param>
        public static void SetFloat(string key, float value, bool shouldEncrypt = true)
        {
            if (shouldEncrypt)
            {
                PlayerPrefs.SetString(key, SecurityManager.Encrypt(value));
            }
            else
            {
                PlayerPrefs.SetFloat(key, value);
            }
        }

        /// <summary>
        /// Returns the float value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>float value of the key in the player prefs</returns>
        public static float GetFloat(string key, bool isEncrypted = true)
        {
            if (PlayerPrefs.HasKey(key))
            {
                float val;
                if (isEncrypted)
                {
                    SecurityManager.Decrypt(PlayerPrefs.GetString(key), out val);
                }
                else
                {
                    val = PlayerPrefs.GetFloat(key);
                }

                return val;
            }
            return float.MinValue;
        }

        /// <summary>
        /// Returns the float value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>float value of the key in the player prefs</returns>
        public static float GetFloat(string key, float defaultValue, bool isEncrypted = true)
        {
            float val = defaultValue;
            if (PlayerPrefs.HasKey(key))
            {
                if (isEncrypted)
                {
                    SecurityManager.Decrypt(PlayerPrefs.GetString(key), out val);
                }
                else
                {
                    val = PlayerPrefs.GetFloat(key, defaultValue);
                }
            }

            return val;
        }

        /// <summary>
        /// This method sets string value in the player prefs
        /// </summary>
        /// <param name="key">Key Value</param>
        /// <param name="value">string Value</param>
        /// <param name="shouldEncrypt">True - encrypts the value & False - saves it without encrypting</param>
        public static void SetString(string key, string value, bool shouldEncrypt = true)
        {
            if (shouldEncrypt)
            {
                PlayerPrefs.SetString(key, SecurityManager.Encrypt(value));
            }
            else
            {
                PlayerPrefs.SetString(key, value);
            }
        }

        /// <summary>
        /// Returns the string value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>String value of the key in the player prefs</returns>
        public static string GetString(string key, bool isEncrypted = true)
        {
            if (PlayerPrefs.HasKey(key))
            {
                string val;
                if (isEncrypted)
                {
                    SecurityManager.Decrypt(PlayerPrefs.GetString(key), out val);
                }
                else
                {
                    val = PlayerPrefs.GetString(key);
                }

                return val;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the string value of the key stored in player prefs
        /// </summary>
        /// <param name="key">Key Value to retrieved from the player prefs</param>
        /// <param name="isEncrypted">True - if value was encrypted & false - if value was stored without encryption</param>
        /// <returns>String value of the key in the player prefs</returns>
        public static string GetString(string key, string defaultValue, bool isEncrypted = true)
        {
            string val = defaultValue;
            if (PlayerPrefs.HasKey(key))
            {
                if (isEncrypted)
                {
                    SecurityManager.Decrypt(PlayerPrefs.GetString(key), out val);
                }
                else
                {
                    val = PlayerPrefs.GetString(key, defaultValue);
                }
            }

            return val;
        }

        /// <summary>
        /// This function would deletes all key in the PlayerPrefs.
        /// </summary>
        public static void DeleteAll()
        {
            PlayerPrefs.DeleteAll();
        }

        /// <summary>
        /// Removes a given key and its corresponding value from Playerprefs.
        /// </summary>
        /// <param name="key"></param>
        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        /// <summary>
        /// Check whether the key has its value is already stored in the preferences.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        /// <summary>
        /// Save all PlayerPrefs to disk.
        /// </summary>
        public static void Save()
        {
            PlayerPrefs.Save();
        }
    }
}
