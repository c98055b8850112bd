/*
 * Has FilePayHeader's fields in the same order, so its first 336 bytes match that record, then
 * adds strSecret, strCRC and strSign of 256, 256 and 512 characters, for 2384 bytes in all; each
 * string keeps at most SizeConst − 1 characters when marshalled.
 */
using System.Runtime.InteropServices;

namespace Obmevio
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
  public struct FilePayHeaderSecret
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
    public string Header;
    public int nVesion;
    public int nFlag;
    public int nSellerCount;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string strCoinName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string strAddressIssue;
    public double dPercentIssue;
    public double dPrice;
    public int nCointype;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string strSecret;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string strCRC;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
    public string strSign;
  }
}
