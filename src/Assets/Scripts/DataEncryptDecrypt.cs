using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

// Encrypts the save's XML text (AES, random IV in front) into Base64, which is safe inside an XML element.
public class DataEncryptDecrypt : MonoBehaviour
{
    static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("IdolGame.trainee.xml"));

    public static string encryData(string data)
    {
        using Aes aes = Aes.Create();
        aes.Key = key;
        return Convert.ToBase64String([.. aes.IV, .. aes.EncryptCbc(Encoding.UTF8.GetBytes(data), aes.IV)]);
    }

    public static string Decrypt(string data)
    {
        byte[] all = Convert.FromBase64String(data);
        using Aes aes = Aes.Create();
        aes.Key = key;
        return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(16), all.AsSpan(0, 16)));
    }
}
