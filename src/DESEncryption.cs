using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// DES in CBC mode; the key and IV are the two halves of the MD5 of the password. The cipher
/// text is Base64.
/// </summary>
public class DESEncryption
{
    public string Encrypt(string value, string password)
    {
        using (DES des = Create(password))
        {
            byte[] plain = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(des.EncryptCbc(plain, des.IV));
        }
    }

    public bool TryDecrypt(string value, string password, out string plainValue)
    {
        using (DES des = Create(password))
        {
            try
            {
                plainValue = Encoding.UTF8.GetString(des.DecryptCbc(Convert.FromBase64String(value), des.IV));
                return true;
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                plainValue = string.Empty;
                return false;
            }
        }
    }

    private static DES Create(string password)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(password));
        DES des = DES.Create();
        des.Key = hash[..8];
        des.IV = hash[8..];
        return des;
    }
}
