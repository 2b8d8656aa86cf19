// Stand-in for the DOTween plug-in (DG.Tweening), not in the repository: the tween component a
// prefab carries. What it animates is only seen on screen, so here it is a timer: it runs for
// delay + duration x loops (autoPlay starts it in Start), then raises onComplete.
using UnityEngine;
using UnityEngine.Events;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public float delay;
        public float duration = 1f;
        public int loops = 1;
        public string id = "";
        public bool autoPlay = true;
        public Vector3 endValueV3;
        public UnityEvent onComplete = new UnityEvent();

        Tween m_tween;

        void Start()
        {
            if (autoPlay) DORestart();
        }

        public void DORestart()
        {
            DORestart(false);
        }

        public void DORestart(bool fromHere)
        {
            if (m_tween != null) m_tween.Kill();
            m_tween = new Tweener(delay + duration * (loops < 0 ? 1 : loops), t => { }).SetLoops(loops < 0 ? -1 : 1).SetEase(Ease.Linear).OnComplete(onComplete.Invoke);
            m_tween.m_target = this;
        }

        public void DORestartById(string id)
        {
            if (this.id == id) DORestart();
        }

        public void DORewind()
        {
            if (m_tween != null) m_tween.Rewind();
        }

        public void DOPause()
        {
            if (m_tween != null) m_tween.Pause();
        }
    }
}
