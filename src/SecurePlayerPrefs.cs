/*
 * Stores strings in Unity PlayerPrefs under the MD5 of the caller's key, with each value passed
 * through DESEncryption using the given password. Reads hash the key the same way and decrypt the
 * value. Int and float reads go through the same string path and then parse the result.
 */
using UnityEngine;

public static class SecurePlayerPrefs
{
    public static void SetString(string key, string value, string password)
    {
        DESEncryption desEncryption = new DESEncryption();
        string prefKey = GenerateMD5(key);
        PlayerPrefs.SetString(prefKey, desEncryption.Encrypt(value, password));
    }

    public static string GetString(string key, string password)
    {
        string prefKey = GenerateMD5(key);
        if (PlayerPrefs.HasKey(prefKey))
        {
            DESEncryption desEncryption = new DESEncryption();
            string value = PlayerPrefs.GetString(prefKey);
            desEncryption.TryDecrypt(value, password, out var plainValue);
            return plainValue;
        }
        // A missing key yields an empty string, not null.
        return string.Empty;
    }

    public static string GetString(string key, string defaultValue, string password)
    {
        string prefKey = GenerateMD5(key);
        if (PlayerPrefs.HasKey(prefKey))
        {
            // The default is used only when the key is absent. A stored value that decrypts to
            // empty is still returned.
            return GetString(key, password);
        }
        return defaultValue;
    }

    public static int GetInt(string key, string defaultValue, string password)
    {
        string prefKey = GenerateMD5(key);
        // defaultValue is text, so it goes through the same parse. Text that is not an integer,
        // such as "abc", leaves result at 0.
        string value = PlayerPrefs.HasKey(prefKey) ? GetString(key, password) : defaultValue;
        int result = 0;
        int.TryParse(value, out result);
        return result;
    }

    public static float GetFloat(string key, string defaultValue, string password)
    {
        string prefKey = GenerateMD5(key);
        string value = PlayerPrefs.HasKey(prefKey) ? GetString(key, password) : defaultValue;
        float result = 0f;
        float.TryParse(value, out result);
        return result;
    }

    public static bool HasKey(string key)
    {
        string prefKey = GenerateMD5(key);
        return PlayerPrefs.HasKey(prefKey);
    }

    private static string GenerateMD5(string text)
    {
        var md5 = System.Security.Cryptography.MD5.Create();
        byte[] input =System.Text.Encoding.UTF8.GetBytes(text);
        byte[] hash = md5.ComputeHash(input);
        var sb = new System.Text.StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // X2 gives two uppercase hex digits per byte, so every 16-byte hash becomes a
            // 32-character key.
            sb.Append(hash[i].ToString("X2"));
        }
        return sb.ToString();
    }
}
