/*
 * Encrypts text as UTF-8 with Triple DES under a 24-byte key and 8-byte IV that FitBytes builds
 * from fixed strings, returning the ciphertext as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obmevio
{
  public class Crypt4_3DES
  {
    private byte[] m_key = FileCrypt.FitBytes("DES_KEY_PLACEHOLDER", 24);
    private byte[] m_iv = FileCrypt.FitBytes("DES_IV_PLACEHOLDER", 8);

    public string EncryptString(string strText)
    {
      using (TripleDES des = TripleDES.Create())
      {
        byte[] bytes = Encoding.UTF8.GetBytes(strText);
        using (ICryptoTransform encryptor = des.CreateEncryptor(this.m_key, this.m_iv))
          return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
      }
    }
  }
}
