/*
 * Extension methods on a StarBurnX DiscInfo that measure sessions and used space, convert audio
 * block counts to time, and test the disc type against a bit mask.
 */
using System;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
  public static class DiscInfoExtensions
  {
    public static long GetSessionSize(this DiscInfo discInfo, int sessionNumber)
    {
      ISession sessionInfo = null;
      if (discInfo.Sessions.Count == 0)
        return 0;
      // Session numbers are 1-based, and zero or less picks the last session: with 3 sessions, 0
      // gives the third, 2 gives the second, 4 returns 0.
      if (sessionNumber <= 0)
        sessionInfo = discInfo.Sessions[discInfo.Sessions.Count - 1];
      else if (sessionNumber <= discInfo.Sessions.Count)
        sessionInfo = discInfo.Sessions[sessionNumber - 1];
      else
        return 0;
      return sessionInfo.GetSize();
    }

    public static long GetTotalUsedSize(this DiscInfo discInfo)
    {
      long result = 0;
      foreach (Session s in discInfo.Sessions)
      {
        foreach (Track t in s.Tracks)
        {
          // Both operands are widened to long before multiplying, so large track sizes don't
          // overflow int.
          result += (long)t.Size*(long)t.LogicalBlockSize;
        }
      }
      return result;
    }

    public static TimeSpan GetAudioDuration(this DiscInfo discInfo, int logicalBlocks)
    {
      // 75 blocks count as one second, so 150 blocks gives 2 seconds.
      return TimeSpan.FromSeconds((double) logicalBlocks/75);
    }

    public static bool IsCDMediaType(this DiscInfo discInfo)
    {
      return (discInfo.DiscType & 126) > 0;
    }
  }
}
