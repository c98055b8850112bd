/*
 * One seller entry of 264 bytes: a 128-character Unicode address and a double percentage.
 */
using System.Runtime.InteropServices;

namespace Obmevio
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
  public struct FilePayHeaderSeller
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string strAddressSeller;
    public double dPercentSeller;
  }
}
