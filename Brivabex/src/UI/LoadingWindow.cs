/*
 * Runs loading tasks one after another and shows overall progress as a bar and a percentage, with
 * each task's description shown as status text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


namespace Brivabex.UI
{
    class LoadingWindow : Window
    {
        private RectTransform m_inner;

        private Text m_text;

        private Text m_status;

        private float m_totalWidth;

        private float m_progress;

        protected void Awake()
        {
            var progress = transform.Find("Progress");
            m_totalWidth = progress.GetComponent<RectTransform>().rect.width;
            m_inner = progress.Find("Inner").GetComponent<RectTransform>();
            m_text = progress.Find("Text").GetComponent<Text>();
            m_status = transform.Find("Status").GetComponent<Text>();
        }

        public void Initialize(IEnumerable<LoadingTask> tasks)
        {
            StartCoroutine(MainCoroutine(tasks));
        }

        private IEnumerator MainCoroutine(IEnumerable<LoadingTask> tasks)
        {
            // The task sequence is enumerated twice, once for the sum and once for the loop, so
            // both passes must yield the same tasks.
            var totalCost = tasks.Sum(t => t.Cost);
            var waitForSeconds = new WaitForSeconds(0.3f);
            foreach (var task in tasks)
            {
                // The task runs as its own coroutine while this one polls its Progress every 0.3
                // seconds.
                StartCoroutine(task.AsyncRun());
                m_status.text = task.Description;
                var startProgress = Progress;
                // Maps the task's 0..1 progress onto its share of the bar; for example, with costs
                // 1 and 3, the second task covers 0.25 to 1.0.
                var endProgress = Progress + task.Cost / totalCost;
                // Tasks run in sequence; a task whose Progress never reaches 1 holds back every
                // task after it.
                while (task.Progress < 1.0f)
                {
                    Progress = Mathf.Lerp(startProgress, endProgress, task.Progress);
                    yield return waitForSeconds;
                }
                Progress = endProgress;
            }
        }

        public float Progress
        {
            get
            {
                return m_progress;
            }

            set
            {
                var newValue = Mathf.Clamp01(value);
                // After clamping, an unchanged value skips the UI update.
                if (m_progress == newValue)
                {
                    return;
                }
                m_progress = newValue;
                // Sets Inner's right offset to that fraction of the bar width, so 0.25 of a
                // 400-wide bar gives 100, and the text shows "25%".
                m_inner.offsetMax = new Vector2(newValue*m_totalWidth, 0);
                m_text.text = $"{Mathf.RoundToInt(newValue*100)}%";
            }
        }
    }
}
