/*
 * Static crypto helpers: lowercase hex SHA-512 of a file, hex MD5 of UTF-8 text, Base64 AES
 * encryption of text, and FitBytes, which turns a string into key or IV bytes of an exact length.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obmevio
{
  public static class FileCrypt
  {
    public static string GetSHA512FromFile(string strFileName)
    {
      using (FileStream fileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
      {
        using (SHA512 sha512 = SHA512.Create())
          return FileCrypt.ToHex(sha512.ComputeHash(fileStream), false);
      }
    }

    public static string GetMD5Hash(string strText, bool bUpper)
    {
      using (MD5 md5 = MD5.Create())
        return FileCrypt.ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(strText)), bUpper);
    }

    public static string AesTextEncryption(string strText, string strKey, string strIV)
    {
      using (Aes aes = Aes.Create())
      {
        // FitBytes makes the key 32 bytes, so this is AES-256 whatever the length of strKey.
        aes.Key = FileCrypt.FitBytes(strKey, 32);
        aes.IV = FileCrypt.FitBytes(strIV, 16);
        byte[] bytes = Encoding.UTF8.GetBytes(strText);
        using (ICryptoTransform encryptor = aes.CreateEncryptor())
          return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
      }
    }

    public static byte[] FitBytes(string strText, int nLength)
    {
      // The UTF-8 bytes are truncated or zero-padded to nLength: "abc" with 4 gives 61 62 63 00;
      // truncation may split a multibyte character.
      byte[] bytes = new byte[nLength];
      byte[] text = Encoding.UTF8.GetBytes(strText);
      Array.Copy(text, bytes, Math.Min(text.Length, nLength));
      return bytes;
    }

    private static string ToHex(byte[] hash, bool bUpper)
    {
      StringBuilder sb = new StringBuilder();
      foreach (byte b in hash)
        sb.Append(b.ToString(bUpper ? "X2" : "x2"));
      return sb.ToString();
    }
  }
}
