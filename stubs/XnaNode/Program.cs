// Stand-in for the XNA node's wallet RPC: the node is a host program that cannot be had here.
// Start: mono XnaNode.exe PORT ADDRESS [ADDRESS ...] [ACCOUNT=COINS ...]
// for example: mono XnaNode.exe 18766 127.0.0.1 127.0.0.2 ObmevioBuy=100
using System;
using System.Threading;

namespace XnaNode
{
  internal static class Program
  {
    private static void Main(string[] args)
    {
      new Node(args).Start();
      Console.WriteLine("XnaNode listening: " + string.Join(" ", args));
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
