/*
 * Starts endless DOTween spins on a circle, a mouse figure and two eyeballs in Awake. Each frame,
 * the icon inside the mouse has its world rotation reset to identity, cancelling the spin it
 * inherits.
 */
using UnityEngine;
using DG.Tweening;
namespace Brivabex.UI
{
    class WaitingWidget : CmBehaviour
    {
        Transform m_circle;
        Transform m_mouse;
        Transform m_mouseIcon;
        Transform m_leftEyeBall;
        Transform m_rightEyeBall;

        [SerializeField]
        float m_duration = 2;

        void Awake()
        {
            m_circle     = transform.Find("Circle");    
            m_mouse      = transform.Find("Mouse");    
            m_mouseIcon  = transform.Find("Mouse/Icon");    
            m_leftEyeBall = transform.Find("LeftEye/EyeBall");    
            m_rightEyeBall = transform.Find("RightEye/EyeBall");    
            
            WaitingAnimation();
        }

        void Update()
        {
            // mouse icon rotation fix
            m_mouseIcon.rotation = Quaternion.identity;
        }

        void WaitingAnimation()
        {
            Rotate(m_circle);
            Rotate(m_mouse);
            Rotate(m_leftEyeBall);
            Rotate(m_rightEyeBall);
        }

        void Rotate(Transform t)
        {
            // Each loop adds a full -360 degrees about local z over m_duration seconds.
            // SetLoops(-1) repeats without end, and linear easing keeps the speed even across loop
            // boundaries.
            var tween = t.DOLocalRotate(new Vector3(0f, 0f, -360f), m_duration, RotateMode.LocalAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
            tween.Play();
        }
    }
}
