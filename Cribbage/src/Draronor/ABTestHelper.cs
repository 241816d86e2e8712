using System.Globalization;
using WombatXamarin;

namespace Draronor
{
    /// <summary>
    /// The game's A/B test. Its experiments are the static enum fields below, in the form Wombat's
    /// ExperimentHelper reads: the session start asks the server for them, and the options the server
    /// chose for this player are set here when the session answer comes. The options and the time
    /// played go to the server's event log as analytics events.
    /// </summary>
    public static class ABTestHelper
    {
        const string TAG = "ABTest";

        [WombatExperiment(1)]
        public enum Experiment
        {
            [WombatExperimentOption(1)] A,
            [WombatExperimentOption(2)] B,
        }

        public static Experiment Group = Experiment.A;

        static string abTestId;
        static string experimentAnswer;
        static long sessionTimeMs;

        /// <summary>
        /// The experiments and their options, as the session start sends them (EnableABTests).
        /// </summary>
        public static string GetABTestId()
        {
            return ExperimentHelper.GetRequestString(typeof(ABTestHelper));
        }

        /// <summary>
        /// Wombat's handler for the session answer: sets the options the server chose.
        /// </summary>
        public static void OnAbTestDataLoaded(string id, string answer)
        {
            abTestId = id;
            experimentAnswer = answer;
            if (answer != null)
            {
                ExperimentHelper.ProcessResponseString(answer, typeof(ABTestHelper));
            }
        }

        public static void IncreaseSessionTime(long ms)
        {
            sessionTimeMs += ms;
        }

        /// <summary>
        /// Sends this player's options and the time played so far; nothing before the server chose.
        /// </summary>
        public static void SendABTestAnalytics()
        {
            if (experimentAnswer == null)
            {
                return;
            }
            DraronorEventLogger.LogAsync(TAG, abTestId + " " + experimentAnswer + " " + nameof(Group) + "=" + Group
                + " sessionSeconds=" + (sessionTimeMs / 1000).ToString(CultureInfo.InvariantCulture), true);
        }
    }
}
