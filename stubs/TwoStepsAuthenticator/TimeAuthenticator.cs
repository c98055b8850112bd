// Stand-in for the TwoStepsAuthenticator library, which the package registry does not serve:
// time-based one-time codes (RFC 6238), handed on to the Otp.NET package. The secret is text
// and its UTF-8 bytes are the key.
using OtpNet;
using System;
using System.Text;

namespace TwoStepsAuthenticator
{
  public class TimeAuthenticator
  {
    private Func<DateTime> m_now;
    private int m_nIntervalSeconds;
    private int m_nIntervals;

    public TimeAuthenticator(IUsedCodesManager usedCodeManager, Func<DateTime> nowFunc, int intervalSeconds, int nIntervals)
    {
      this.m_now = nowFunc ?? (() => DateTime.UtcNow);
      this.m_nIntervalSeconds = intervalSeconds;
      this.m_nIntervals = nIntervals;
    }

    public string GetCode(string secret)
    {
      return this.GetTotp(secret).ComputeTotp(this.m_now());
    }

    public bool CheckCode(string secret, string code)
    {
      long nMatched;
      return this.GetTotp(secret).VerifyTotp(this.m_now(), code, out nMatched, new VerificationWindow(this.m_nIntervals, this.m_nIntervals));
    }

    private Totp GetTotp(string secret)
    {
      return new Totp(Encoding.UTF8.GetBytes(secret), this.m_nIntervalSeconds);
    }
  }
}
