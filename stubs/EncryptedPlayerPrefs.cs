// Replacement for the EncryptedPlayerPrefs plug-in: values go to PlayerPrefs as they are, each with a checksum of the key,
// the value and the current keys; a read whose checksum does not match (edited by hand, or written under other keys) gives the default.
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
    public static string[] keys = { "stand-in-key-0", "stand-in-key-1", "stand-in-key-2", "stand-in-key-3", "stand-in-key-4" };

    static string Checksum(string key, string value)
    {
        byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(key + "\n" + value + "\n" + string.Join("\n", keys)));
        return System.Convert.ToHexString(hash);
    }

    static void Stamp(string key, string value) { PlayerPrefs.SetString("CHECKSUM" + key, Checksum(key, value)); }

    static bool Valid(string key, string value) { return value != null && PlayerPrefs.GetString("CHECKSUM" + key, null) == Checksum(key, value); }

    public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); Stamp(key, PlayerPrefs.GetInt(key).ToString()); }

    public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); Stamp(key, PlayerPrefs.GetFloat(key).ToString("R")); }

    public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); Stamp(key, value); }

    public static int GetInt(string key, int defaultValue = 0)
    {
        return PlayerPrefs.HasKey(key) && Valid(key, PlayerPrefs.GetInt(key, defaultValue).ToString()) ? PlayerPrefs.GetInt(key, defaultValue) : defaultValue;
    }

    public static float GetFloat(string key, float defaultValue = 0)
    {
        return PlayerPrefs.HasKey(key) && Valid(key, PlayerPrefs.GetFloat(key, defaultValue).ToString("R")) ? PlayerPrefs.GetFloat(key, defaultValue) : defaultValue;
    }

    public static string GetString(string key, string defaultValue = "")
    {
        return PlayerPrefs.HasKey(key) && Valid(key, PlayerPrefs.GetString(key, null)) ? PlayerPrefs.GetString(key, null) : defaultValue;
    }
}
