// Stand-in for TwoStepsAuthenticator's IUsedCodesManager (see TimeAuthenticator.cs); frmMain
// passes null, so no code is remembered as used.
namespace TwoStepsAuthenticator
{
  public interface IUsedCodesManager
  {
  }
}
