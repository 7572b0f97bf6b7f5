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
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(data);
            byte[] cipher = aes.EncryptCbc(plain, aes.IV);
            byte[] all = new byte[aes.IV.Length + cipher.Length];
            Buffer.BlockCopy(aes.IV, 0, all, 0, aes.IV.Length);
            Buffer.BlockCopy(cipher, 0, all, aes.IV.Length, cipher.Length);
            return Convert.ToBase64String(all);
        }
    }

    public static string Decrypt(string data)
    {
        byte[] all = Convert.FromBase64String(data.Trim());
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            byte[] iv = new byte[16];
            Buffer.BlockCopy(all, 0, iv, 0, 16);
            byte[] plain = aes.DecryptCbc(new ReadOnlySpan<byte>(all, 16, all.Length - 16), iv);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
