/*
 * Wraps a Unity AsyncOperation, such as an asynchronous scene load, as a loading task. A stored
 * factory creates the operation only when AsyncRun first executes.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace Brivabex.UI
{
    class AsyncOperationTask : LoadingTask
    {
        private Func<AsyncOperation> m_createOperation;

        private AsyncOperation m_operation;

        /// <summary>
        /// The constructor is private, so instances come from static factories such as LoadScene.
        /// </summary>
        private AsyncOperationTask(Func<AsyncOperation> createOperation, float cost, string description) : base(cost, description)
        {
            m_createOperation = createOperation;
        }

        public static AsyncOperationTask LoadScene(string sceneName, float cost, string description)
        {
            return new AsyncOperationTask(() => SceneManager.LoadSceneAsync(sceneName), cost, description);
        }

        public override IEnumerator AsyncRun()
        {
            // A second run throws, because each task creates its operation only once.
            if (m_operation != null)
            {
                throw new InvalidOperationException("Can't create async operation again");
            }
            m_operation = m_createOperation();
            yield return m_operation;
        }

        /// <summary>
        /// Progress is only valid once AsyncRun has started, since m_operation is assigned there.
        /// </summary>
        public override float Progress { get { return m_operation.progress; } }
    }
}
