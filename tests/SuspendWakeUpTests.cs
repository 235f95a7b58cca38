/*
 * Checks the client's suspend-and-wake rules through SuspendWakeUp's static methods. It covers the
 * wake-up time before an event and when suspending is allowed, given awake time, sleep length,
 * keep-awake hours, forced requests and timer wake-ups. It also checks when keep-awake hours next
 * start. Each test takes fresh settings from Settings() and changes only what it checks.
 */
using System;
using WelreRel.Client.GUI;
using Xunit;

namespace WelreRel.Tests
{
    public class SuspendWakeUpTests
    {
        private static readonly DateTime Day = new DateTime(2024, 3, 14);

        /// <summary>
        /// Baseline: standby suspension, at least 5 minutes awake, waking 2 minutes before an
        /// event, and suspending only for at least 60 minutes of sleep.
        /// </summary>
        private static ClientSettings Settings()
        {
            ClientSettings cs = new ClientSettings();
            cs.SuspensionType = eSuspensionType.Standby;
            cs.MinAwakeTime = 5;
            cs.TimeBeforeEventToWakeUp = 2;
            cs.MinSuspendTime = 60;
            return cs;
        }

        /// <summary>
        /// Times are TimeSpan offsets from Day, so "1.02:00" means 02:00 the next day.
        /// </summary>
        private static bool May(ClientSettings cs, string now, string awakeSince, string nextEvent, bool forced = false, bool wokenByTimer = false)
        {
            return SuspendWakeUp.MaySuspend(cs, Day + TimeSpan.Parse(now), Day + TimeSpan.Parse(awakeSince),
                Day + TimeSpan.Parse(nextEvent), forced, wokenByTimer);
        }

        [Fact]
        public void WakesBeforeTheNextEventAndSuspendsOnlyForALongEnoughSleepAfterALongEnoughWake()
        {
            ClientSettings cs = Settings();

            // The wake-up time is the event minus 2 minutes (11:10 gives 11:08), and sleep is
            // counted from now to it: 10:00 to 11:08 is 68 minutes.
            Assert.Equal(Day.AddHours(11).AddMinutes(8), SuspendWakeUp.GetWakeUpTime(cs, Day.AddHours(11).AddMinutes(10)));
            Assert.True(May(cs, "10:00", "09:50", "11:10"));   // asleep 68 min, awake 10 min
            Assert.False(May(cs, "10:00", "09:50", "10:55"));  // asleep only 53 min
            Assert.False(May(cs, "10:00", "09:57", "11:10"));  // awake only 3 min
            Assert.False(SuspendWakeUp.MaySuspend(cs, Day.AddHours(10), Day.AddHours(9), DateTime.MinValue, false, false)); // no next event

            cs.SuspensionType = eSuspensionType.None;
            Assert.False(May(cs, "10:00", "09:50", "11:10"));
        }

        [Fact]
        public void KeepAwakeHoursRunOverMidnightAndHoldAfterATimerWakeUpOnlyWhenNotLimitedToTheUser()
        {
            ClientSettings cs = Settings();
            cs.SuspensionAllowType = eSuspensionAllowType.KeepAwakeBetweenHours;
            cs.KeepAwakeFrom = new DateTime(1, 1, 1, 22, 0, 0);
            cs.KeepAwakeTo = new DateTime(1, 1, 1, 6, 0, 0);

            // The 22:00–06:00 hours wrap past midnight: 23:00 and 01:00 are inside, while 06:00 is
            // already outside.
            Assert.False(May(cs, "23:00", "22:00", "1.02:00"));
            Assert.False(May(cs, "01:00", "00:00", "03:00"));
            Assert.True(May(cs, "06:00", "05:00", "08:00"));
            Assert.True(May(cs, "12:00", "11:00", "14:00"));
            Assert.False(May(cs, "23:00", "22:00", "1.02:00", wokenByTimer: true));

            // With this flag, a timer wake-up at 23:00 may suspend again, but a user start may
            // not.
            cs.KeepAwakeBetweenHoursOnlyIfUserTurnedOnComputer = true;
            Assert.True(May(cs, "23:00", "22:00", "1.02:00", wokenByTimer: true));
            Assert.False(May(cs, "23:00", "22:00", "1.02:00", wokenByTimer: false));
        }

        [Fact]
        public void AForcedSuspensionIgnoresAwakeTimeSleepTimeAndKeepAwakeHoursButNeedsAWakeUpAhead()
        {
            ClientSettings cs = Settings();
            cs.SuspensionAllowType = eSuspensionAllowType.KeepAwakeBetweenHours;
            cs.KeepAwakeFrom = new DateTime(1, 1, 1, 8, 0, 0);
            cs.KeepAwakeTo = new DateTime(1, 1, 1, 18, 0, 0);

            // A forced suspension is allowed despite 1 minute awake, 28 minutes asleep and the
            // keep-awake hours. At 10:01 the event's wake-up, 09:59, is already past.
            Assert.True(May(cs, "10:00", "09:59", "10:30", forced: true));
            Assert.False(May(cs, "10:00", "09:59", "10:01", forced: true)); // would wake at 09:59
        }

        [Fact]
        public void TheNextKeepAwakeTimeIsTheNextStartOfTheKeepAwakeHours()
        {
            ClientSettings cs = Settings();
            cs.KeepAwakeFrom = new DateTime(1, 1, 1, 18, 0, 0);
            cs.KeepAwakeTo = new DateTime(1, 1, 1, 23, 0, 0);
            // Without KeepAwakeBetweenHours, or when it applies only to user starts, there is no
            // next start, given as DateTime.MaxValue.
            Assert.Equal(DateTime.MaxValue, SuspendWakeUp.GetNextKeepAwakeTime(cs, Day.AddHours(10)));

            cs.SuspensionAllowType = eSuspensionAllowType.KeepAwakeBetweenHours;
            Assert.Equal(Day.AddHours(18), SuspendWakeUp.GetNextKeepAwakeTime(cs, Day.AddHours(10)));
            // At 19:00 today's hours have begun, so the next start is tomorrow at 18:00.
            Assert.Equal(Day.AddDays(1).AddHours(18), SuspendWakeUp.GetNextKeepAwakeTime(cs, Day.AddHours(19)));

            cs.KeepAwakeBetweenHoursOnlyIfUserTurnedOnComputer = true;
            Assert.Equal(DateTime.MaxValue, SuspendWakeUp.GetNextKeepAwakeTime(cs, Day.AddHours(10)));
        }
    }
}
