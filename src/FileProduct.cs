/*
 * Fixed-width product record of eight Unicode strings totalling 8000 characters, 16000 bytes with
 * Pack = 1; text longer than a field's SizeConst − 1 characters is cut when marshalled.
 */
using System.Runtime.InteropServices;

namespace Obmevio
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
  public struct FileProduct
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string Name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string ManufacturerName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string Capability;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string Usage;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string Params;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string Contact;
    /// <summary>
    /// Description alone takes 8192 bytes, over half the record.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4096)]
    public string Description;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string ProductType;
  }
}
