/*
 * Checks SecurePlayerPrefs round trips, defaults and damaged values against the PlayerPrefs stub,
 * which the constructor clears before each test, and calls SecurityManager directly for one
 * damaged case.
 */
using System.Globalization;
using AdsSDK;
using Secure;
using UnityEngine;
using Xunit;

public class SecurePlayerPrefsTests
{
    public SecurePlayerPrefsTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ValuesReadBackAsTheyWereSet(bool encrypted)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German culture uses a decimal comma, so a text conversion of 0.1 that followed the
        // current culture would not read back.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            SecurePlayerPrefs.SetInt("int", -42, encrypted);
            SecurePlayerPrefs.SetFloat("float", 0.1f, encrypted);
            SecurePlayerPrefs.SetString("string", "Grüße, 1,5", encrypted);
            SecurePlayerPrefs.SetBool("bool", true, encrypted);

            Assert.Equal(-42, SecurePlayerPrefs.GetInt("int", encrypted));
            Assert.Equal(0.1f, SecurePlayerPrefs.GetFloat("float", 0f, encrypted));
            Assert.Equal("Grüße, 1,5", SecurePlayerPrefs.GetString("string", encrypted));
            Assert.True(SecurePlayerPrefs.GetBool("bool", encrypted));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void EncryptedValueIsNotStoredAsPlainText()
    {
        SecurePlayerPrefs.SetString("key", "secret");
        SecurePlayerPrefs.SetInt("number", 7);

        Assert.DoesNotContain("secret", PlayerPrefs.GetString("key"));
        Assert.NotEqual("7", PlayerPrefs.GetString("number"));
    }

    [Fact]
    public void MissingKeyGivesTheDefault()
    {
        Assert.Equal(5, SecurePlayerPrefs.GetInt("missing", 5));
        Assert.Equal(2.5f, SecurePlayerPrefs.GetFloat("missing", 2.5f));
        Assert.Equal("none", SecurePlayerPrefs.GetString("missing", "none"));
        // With no default given, a missing key reads as int.MinValue, float.MinValue or an empty
        // string.
        Assert.Equal(int.MinValue, SecurePlayerPrefs.GetInt("missing"));
        Assert.Equal(float.MinValue, SecurePlayerPrefs.GetFloat("missing"));
        Assert.Equal(string.Empty, SecurePlayerPrefs.GetString("missing"));
    }

    [Fact]
    public void HandEditedValueReadsAsZero()
    {
        PlayerPrefs.SetString("edited", "1");
        PlayerPrefs.SetString("short", "AAAA");

        // A stored value that can't be decrypted reads as 0 or empty, not as the default: 1 is not
        // valid Base64, and AAAA gives three bytes, fewer than the 16-byte IV, so
        // SecurityManager.Decrypt returns false on both.
        Assert.Equal(0, SecurePlayerPrefs.GetInt("edited", 5));
        Assert.Equal(0f, SecurePlayerPrefs.GetFloat("short", 5f));
        Assert.Equal(string.Empty, SecurePlayerPrefs.GetString("edited", "default"));
        string value;
        // Encrypting 12 bytes gives a 16-byte IV plus one 16-byte block, which is 44 Base64
        // characters. Dropping four characters leaves 29 bytes, so 13 follow the IV, which is not
        // a whole AES block, and DecryptCbc fails.
        Assert.False(SecurityManager.Decrypt(SecurityManager.Encrypt("not a number").Substring(4), out value));
    }

    [Fact]
    public void AdKeysControllerReadsTheKeySavedUnderItsName()
    {
        SecurePlayerPrefs.SetString("adColonyRewardedVideoZone", "zone");

        Assert.Equal("zone", AdKeysController.AdColonyRewardedVideoZoneID);
    }
}
