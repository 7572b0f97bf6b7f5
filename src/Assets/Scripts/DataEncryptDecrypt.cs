/*
 * Turns text into Base64 holding a 16-byte AES IV followed by the CBC ciphertext, and turns that
 * back into text. Both directions use the same key, so Decrypt only recovers text that encryData
 * produced.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

// Encrypts the save's XML text (AES, random IV in front) into Base64, which is safe inside an XML element.
public class DataEncryptDecrypt : MonoBehaviour
{
    /// <summary>
    /// The key is the SHA-256 hash of a fixed string, 32 bytes long, so AES runs with a 256-bit
    /// key.
    /// </summary>
    static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("IdolGame.trainee.xml"));

    public static string encryData(string data)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            // Aes.Create makes a fresh random IV each time, so the same text encrypts differently
            // on every call; EncryptCbc pads with PKCS7 by default.
            byte[] text = aes.EncryptCbc(Encoding.UTF8.GetBytes(data), aes.IV);
            byte[] all = new byte[16 + text.Length];
            Array.Copy(aes.IV, all, 16);
            Array.Copy(text, 0, all, 16, text.Length);
            return Convert.ToBase64String(all);
        }
    }

    public static string Decrypt(string data)
    {
        byte[] all = Convert.FromBase64String(data);
        byte[] iv = new byte[16];
        // Input that decodes to fewer than 16 bytes gives a negative length here and throws;
        // altered ciphertext usually fails the padding check in DecryptCbc and throws.
        byte[] text = new byte[all.Length - 16];
        Array.Copy(all, iv, 16);
        Array.Copy(all, 16, text, 0, text.Length);
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            return Encoding.UTF8.GetString(aes.DecryptCbc(text, iv));
        }
    }
}
