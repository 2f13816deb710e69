/*
 * Estimates the remaining burn time from elapsed time and percent progress and formats it as a
 * minutes string, keeping all state in static fields shared by every caller. Init seeds a first
 * guess from size and speed, Forget shifts later readings, and Reset clears the tracked values.
 * GetRemainingTime works out a new estimate whenever progress changes and otherwise counts the
 * last estimate down by the time that has passed.
 */
using System;

namespace CDBurnerXP.Burning
{
    public class RemainingCalculator
    {

        // Methods
        public static string GetRemainingTime(TimeSpan elapsed, int progress)
        {
            if (progress == 0)
            {
                m_Pause = TimeSpan.Zero;
                m_StartPause = DateTime.MinValue;
            }
            // Below 2% the Init value is shown if one was set and "-" is returned otherwise; at
            // 100% the state is reset and "-" is returned.
            if ((progress < 2) || (progress >= 100))
            {
                if (m_LastProgress != progress)
                {
                    m_LastProgress = progress;
                    m_lastChangedElapsedTime = elapsed;
                }
                m_LastElapsedTime = elapsed;
                if ((m_InitValue != TimeSpan.Zero) && (progress < 100))
                {
                    m_LastRemainingTime = m_InitValue;
                }
                else
                {
                    if (progress >= 100)
                    {
                        Reset();
                    }
                    return "-";
                }
            }
            // After Forget, the forgotten duration is taken off elapsed and progress is lowered by
            // 50, so for example 75% is treated as 25%.
            elapsed -= m_ForgetTime;
            if (m_ForgetTime != TimeSpan.Zero)
            {
                progress -= 50;
            }
            // For progress 0 or 1 after Init, m_LastProgress already equals progress, so the else
            // branch runs with zero time passed and the Init value is kept as it is.
            if ((m_LastProgress != progress) && (progress > 0))
            {
                m_LastProgress = progress;
                double msPerPercent = elapsed.TotalMilliseconds / progress;
                double msSinceLastChange = elapsed.TotalMilliseconds - m_lastChangedElapsedTime.TotalMilliseconds;
                // Weights the time since the last progress change twice against the overall
                // average per percent: at 60000 ms and 10%, with the last change at 54000 ms,
                // (2*6000 + 6000)/3 = 6000 ms, and 6000*90 ms gives 9 minutes remaining.
                msPerPercent = ((msSinceLastChange * 2.0) + msPerPercent) / 3.0;
                try
                {
                    TimeSpan remaining = TimeSpan.FromMilliseconds(msPerPercent * (100 - progress));
                    // The estimate is rounded to whole seconds; if the conversion overflows, the
                    // previous estimate is kept.
                    m_LastRemainingTime = new TimeSpan(0, 0, Convert.ToInt32(remaining.TotalSeconds));
                }
                catch (OverflowException)
                {
                }
                m_lastChangedElapsedTime = elapsed;
                m_LastElapsedTime = elapsed;
            }
            else
            {
                // Between progress changes, the last estimate is reduced by the time passed since
                // the previous call.
                TimeSpan passed = elapsed - m_LastElapsedTime;
                m_LastElapsedTime = elapsed;
                m_LastRemainingTime -= passed;
            }
            // The format strings receive the total minutes as argument 0, and the plural string is
            // used only above one minute.
            if (m_LastRemainingTime.TotalMinutes > 1)
            {
                return string.Format(MinutesString, m_LastRemainingTime.TotalMinutes);
            }
            else
            {
                return string.Format(MinuteString, m_LastRemainingTime.TotalMinutes);
            }
        }

        public static void Init(long bytes, long bytesPerSecond)
        {
            int durationInSeconds = 0;
            if (bytesPerSecond > 0)
            {
                // Uses integer division: 600000000 bytes at 1000000 bytes per second gives 600 s;
                // when the speed is not positive, the duration stays 0.
                durationInSeconds = Convert.ToInt32(bytes / bytesPerSecond);
            }
            Reset();
            // TimeSpan(0, 1, seconds) adds one minute, so 600 s seeds an estimate of 11 minutes.
            m_InitValue = new TimeSpan(0, 1, durationInSeconds);
        }

        public static void Forget(TimeSpan duration)
        {
            m_ForgetTime = duration;
        }

        /// <summary>
        /// Clears the tracking fields and the Init and Forget values, but leaves the format strings
        /// and the pause fields as they are.
        /// </summary>
        public static void Reset()
        {
            m_LastProgress = 0;
            m_LastElapsedTime = TimeSpan.Zero;
            m_LastRemainingTime = TimeSpan.Zero;
            m_InitValue = TimeSpan.Zero;
            m_lastChangedElapsedTime = TimeSpan.Zero;
            m_ForgetTime = TimeSpan.Zero;
        }


        // Properties
        public static string MinutesString
        {
            get
            {
                return m_MinutesString;
            }
            set
            {
                m_MinutesString = value;
            }
        }

        public static string MinuteString
        {
            get
            {
                return m_MinuteString;
            }
            set
            {
                m_MinuteString = value;
            }
        }


        // Fields
        private static int m_LastProgress;
        private static TimeSpan m_LastElapsedTime;
        private static TimeSpan m_LastRemainingTime;
        private static TimeSpan m_InitValue;
        private static TimeSpan m_lastChangedElapsedTime;
        private static string m_MinutesString = "";
        private static string m_MinuteString = "";
        private static TimeSpan m_ForgetTime;

        private static TimeSpan m_Pause;
        private static DateTime m_StartPause;
    }
}
