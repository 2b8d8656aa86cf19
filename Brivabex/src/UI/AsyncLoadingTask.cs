/*
 * Adapts an IAsyncLoading object to the LoadingTask contract. Its Load coroutine and its Progress
 * value pass through unchanged.
 */
using System.Collections;
using Brivabex.Bundles;

namespace Brivabex.UI
{
    class AsyncLoadingTask : LoadingTask
    {
        public AsyncLoadingTask(IAsyncLoading load, float cost, string description) : base(cost, description)
        {
            m_load = load;
        }

        public override IEnumerator AsyncRun()
        {
            return m_load.Load();
        }

        public override float Progress { get { return m_load.Progress; } }


        private IAsyncLoading m_load;
    }
}
