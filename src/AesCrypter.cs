/*
 * Holds one AES instance keyed from the tuple (Item1 the key, Item2 the IV) and hands out
 * read-mode CryptoStreams that encrypt or decrypt a source stream as it is read.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Obmevio
{
  public class AesCrypter
  {
    private Aes m_aes;

    public AesCrypter(Tuple<byte[], byte[]> keyIV)
    {
      this.m_aes = Aes.Create();
      this.m_aes.Key = keyIV.Item1;
      this.m_aes.IV = keyIV.Item2;
    }

    public Stream Encrypt(Stream input)
    {
      return new CryptoStream(input, this.m_aes.CreateEncryptor(), CryptoStreamMode.Read);
    }

    public Stream Decrypt(Stream input)
    {
      return new CryptoStream(input, this.m_aes.CreateDecryptor(), CryptoStreamMode.Read);
    }
  }
}
