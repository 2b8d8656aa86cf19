using System.Collections;
using System.IO;
using UnityEngine;

namespace Brivabex.UI
{
    class AsyncDownloadingTask : LoadingTask
    {
        public AsyncDownloadingTask(float cost, string description, string url, string localPath) : base(cost, description)
        {
            m_url = url;
            m_localPath = localPath;
        }

        /// <summary>
        /// Progress is copied every frame while the download runs. The bytes are written to
        /// m_localPath only after the download succeeds, and that write replaces any existing file.
        /// </summary>
        public override IEnumerator AsyncRun()
        {
            using (var www = new WWW(m_url))
            {
                while (true)
                {
                    m_progress = www.progress;
                    if (www.isDone)
                    {
                        break;
                    }
                    yield return null;
                }
                if (string.IsNullOrEmpty(www.error))
                {
                    File.WriteAllBytes(m_localPath, www.bytes);
                }
            }
        }

        /// <summary>
        /// This value is sampled from the downloader once per frame, so it lags slightly behind the
        /// real progress.
        /// </summary>
        public override float Progress { get { return m_progress; } }

        private string m_url;

        private string m_localPath;

        private float m_progress;
    }
}
