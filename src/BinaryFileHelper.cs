/*
 * Converts structs to and from raw bytes through a temporary unmanaged buffer, so the bytes follow
 * each struct's layout attributes; the buffer is freed even when marshalling throws.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Obmevio
{
  public static class BinaryFileHelper
  {
    public static void WriteStruct<T>(BinaryWriter bw, T value) where T : struct
    {
      int nSize = Marshal.SizeOf(typeof (T));
      byte[] buffer = new byte[nSize];
      IntPtr ptr = Marshal.AllocHGlobal(nSize);
      try
      {
        Marshal.StructureToPtr(value, ptr, false);
        Marshal.Copy(ptr, buffer, 0, nSize);
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }
      bw.Write(buffer);
    }

    public static T ReadStruct<T>(BinaryReader br, int nOffset) where T : struct
    {
      // Absolute offset from the stream start; the read then goes on from there with no extra
      // skip.
      br.BaseStream.Seek(nOffset, SeekOrigin.Begin);
      return BinaryFileHelper.ReadStructContinue<T>(br, 0);
    }

    public static T ReadStructContinue<T>(BinaryReader br, int nOffset) where T : struct
    {
      br.BaseStream.Seek(nOffset, SeekOrigin.Current);
      int nSize = Marshal.SizeOf(typeof (T));
      byte[] buffer = new byte[nSize];
      byte[] data = br.ReadBytes(nSize);
      // A short read near the end leaves the buffer's tail zero, so trailing fields come back zero
      // or empty instead of throwing.
      Array.Copy(data, buffer, data.Length);
      IntPtr ptr = Marshal.AllocHGlobal(nSize);
      try
      {
        Marshal.Copy(buffer, 0, ptr, nSize);
        return (T) Marshal.PtrToStructure(ptr, typeof (T));
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }
    }
  }
}
