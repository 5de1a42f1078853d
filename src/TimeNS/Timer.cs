/*
 * Measures a wait against the game clock in Time.Instance, leaving out time spent paused. Start
 * stamps the clock reading and clears the pause totals. Pause records when a pause began, and
 * Continue adds its length to the total, which lowers the elapsed time and moves the ending time
 * later. The constructor does not start the timer, so Start must be called before the readings
 * mean anything.
 */
using Microsoft.Xna.Framework;

namespace GameEngine.TimeNS
{
    public class Timer
    {
        public double TimeToWaitInMilliseconds { get; set; }

        public double StartTimeInMilliseconds { get; internal set; }
        public double StartPausedTimeInMilliseconds { get; internal set; }
        public double EndPausedTimeInMilliseconds { get; internal set; }
        public double TotalPausedTimeInMilliseconds { get; internal set; }

        /// <summary>
        /// Example: started at 1000 ms, now at 5000 ms, with 500 ms paused in total, gives 3500 ms.
        /// </summary>
        public double ElapsedTimeSinceStartInMilliseconds
        {
            get
            {
                return Time.Instance.TotalElapsedTime.TotalMilliseconds - StartTimeInMilliseconds - TotalPausedTimeInMilliseconds;
            }
        }

        public double EndingTimeInMilliseconds
        {
            get
            {
                // Each paused millisecond moves the end later by the same amount.
                return StartTimeInMilliseconds + TimeToWaitInMilliseconds + TotalPausedTimeInMilliseconds;
            }
        }

        public double RemainingTimeToWaitInMilliseconds
        {
            get
            {
                // Goes negative once the wait is over.
                return TimeToWaitInMilliseconds - ElapsedTimeSinceStartInMilliseconds;
            }
        }

        /// <summary>
        /// Rounds up to whole seconds for display: 2500 ms remaining gives 3, 2000 ms gives 2, and 0
        /// or less gives 0.
        /// </summary>
        public double RemainingTimeToWaitSeconds
        {
            get
            {
                double time = 0;
                if(0 < RemainingTimeToWaitInMilliseconds)
                {
                    time = System.Math.Ceiling(RemainingTimeToWaitInMilliseconds / 1000);
                }    

                return time;
            }
        }

        /// <summary>
        /// Compares against EndingTimeInMilliseconds, so a pause in progress that has not yet been
        /// ended by Continue still counts toward the wait.
        /// </summary>
        public bool IsWaitingTimeOver
        {
            get
            {
                return EndingTimeInMilliseconds <= Time.Instance.TotalElapsedTime.TotalMilliseconds;
            }
        }

        /// <summary>
        /// All stamps begin at zero, so before Start the elapsed time is counted from the clock's
        /// zero.
        /// </summary>
        public Timer(double timeToWaitInMilliseconds)
        {
            TimeToWaitInMilliseconds = timeToWaitInMilliseconds;

            StartTimeInMilliseconds = 0;
            StartPausedTimeInMilliseconds = 0;
            EndPausedTimeInMilliseconds = 0;
            TotalPausedTimeInMilliseconds = 0;
        }

        public void Start()
        {
            // Restarting clears earlier pauses, including one that is still open.
            StartPausedTimeInMilliseconds = 0;
            EndPausedTimeInMilliseconds = 0;
            TotalPausedTimeInMilliseconds = 0;
            StartTimeInMilliseconds = Time.Instance.TotalElapsedTime.TotalMilliseconds;
        }

        public void Pause()
        {
            // Zero marks "not paused", so a second Pause before Continue keeps the first start
            // moment.
            if(StartPausedTimeInMilliseconds <= 0)
            {
                StartPausedTimeInMilliseconds = Time.Instance.TotalElapsedTime.TotalMilliseconds;
                EndPausedTimeInMilliseconds = 0;
            }
        }

        public void Continue()
        {
            EndPausedTimeInMilliseconds = Time.Instance.TotalElapsedTime.TotalMilliseconds;
            // Example: paused at 3000 ms and continued at 3800 ms adds 800 ms to the total.
            TotalPausedTimeInMilliseconds += (EndPausedTimeInMilliseconds - StartPausedTimeInMilliseconds);
            // Set back to zero so the next Pause can record a new start.
            StartPausedTimeInMilliseconds = 0;
            EndPausedTimeInMilliseconds = 0;
        }
    }
}
