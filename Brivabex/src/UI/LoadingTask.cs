/*
 * Base class for a step in the loading window. Cost weights the task's share of the bar, and the
 * window waits until Progress reaches 1.
 */
using System.Collections;

namespace Brivabex.UI
{
    abstract class LoadingTask
    {
        protected LoadingTask(float cost, string description)
        {
            Cost = cost;
            Description = description;
        }

        public float Cost { get; private set; }

        public string Description { get; private set; }

        public abstract IEnumerator AsyncRun();

        public abstract float Progress { get; }
    }
}
