/*
 * Entry point that runs frmMain in an STA message loop.
 */
using System;
using System.Windows.Forms;

namespace Obmevio
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      Application.Run(new frmMain());
    }
  }
}
