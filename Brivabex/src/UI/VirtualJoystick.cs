/*
 * An on-screen joystick that turns one pointer's drag into values on two named
 * CrossPlatformInputManager virtual axes. Pointer down claims the pointer, moves the stick to the
 * touch and activates it through Switch. Each drag clamps the offset to the base's radius, places
 * the pin and passes the normalized offset to UpdateVirtualAxes, which applies the dead zone and
 * snapping before writing both axes. Pointer up restores the saved positions and zeroes the axes.
 * The axes are registered only between OnEnable and OnDisable.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace Brivabex.UI
{
    class VirtualJoystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        Image m_image;
        Image m_pinImage;
        Image m_arrowImage;
        Color m_imageColor;
        Color m_arrowImageColor;

        [SerializeField]
        float m_deadZonePercent = 0.25f;
        [SerializeField]
        float m_deactiveAlpha = 0.25f;
        [SerializeField]
        float m_snapAngle = 30f;
        [SerializeField]
        string m_horizontalAxisName = "Horizontal";
        [SerializeField]
        string m_verticalAxisName = "Vertical";
        [SerializeField]
        Color m_inDeadZoneColor = Color.red;

        CrossPlatformInputManager.VirtualAxis m_horizontalVirtualAxis;
        CrossPlatformInputManager.VirtualAxis m_verticalVirtualAxis;
        Vector3 m_initialPos;
        Vector3 m_imageInitialPos;
        Vector2 m_startPos;
        /// <summary>
        /// Id of the pointer that owns the stick, or null when idle. Events from any other pointer
        /// are ignored, so a second finger cannot take over.
        /// </summary>
        int? m_pointerId = null;

        void Awake()
        {
            m_image = transform.Find("Image").GetComponent<Image>();
            m_pinImage = m_image.transform.Find("Pin").GetComponent<Image>();
            m_arrowImage = m_image.transform.Find("Arrow").GetComponent<Image>();
            m_imageColor = m_image.color;
            m_arrowImageColor = m_arrowImage.color;
            SetColor(false);

            var deadZone = m_image.transform.Find("DeadZone").GetComponent<Image>();
            // The dead-zone graphic is scaled by the same fraction that UpdateVirtualAxes compares
            // with the normalized offset, so the picture matches the threshold.
            deadZone.rectTransform.sizeDelta = m_image.rectTransform.sizeDelta * m_deadZonePercent;
        }

        void OnEnable()
        {
            m_horizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(m_horizontalAxisName);
            CrossPlatformInputManager.RegisterVirtualAxis(m_horizontalVirtualAxis);
            m_verticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(m_verticalAxisName);
            CrossPlatformInputManager.RegisterVirtualAxis(m_verticalVirtualAxis);
        }

        void OnDisable()
        {
            // Removing the axes pairs with registration in OnEnable, so the next enable can
            // register fresh axes under the same names.
            m_horizontalVirtualAxis.Remove();
            m_verticalVirtualAxis.Remove();
        }

        public void OnPointerDown(PointerEventData data)
        {
            if (m_pointerId != null)
                return;
            Switch(data.pointerId);
            // The object and the base image jump to the touch point, which becomes the centre for
            // every later drag of this pointer.
            transform.position = data.position;
            m_image.transform.position = data.position;
            m_startPos = data.position;
        }

        public void OnPointerUp(PointerEventData data)
        {
            if (data.pointerId != m_pointerId)
                return;
            Switch(null);
            // Both axes are zeroed directly, skipping the dead-zone and arrow logic.
            UpdateInput(0, 0);
        }

        public void OnDrag(PointerEventData data)
        {
            if (data.pointerId != m_pointerId)
                return;

            // Half the base's width is the radius. On a 200-wide base, an offset of 150 is clamped
            // to 100, and 100 / 100 sends an input of magnitude 1.
            float size = m_image.rectTransform.sizeDelta.x / 2;
            Vector2 delta = data.position - m_startPos;

            if (delta.magnitude > size)
                delta = delta.normalized * size;

            transform.position = m_startPos + delta;
            // The base stays at the start point while the object follows the clamped offset.
            m_image.transform.position = m_startPos;

            m_pinImage.rectTransform.anchoredPosition = delta;

            UpdateVirtualAxes(delta / size);
        }

        /// <summary>
        /// Positions are saved on activation and restored on release, so the stick returns to where
        /// it rested before the touch. The arrow is hidden in both cases until a drag shows it
        /// again.
        /// </summary>
        void Switch(int? pointerId)
        {
            var active = pointerId != null;
            if (active)
            {
                m_initialPos = transform.position;
                m_imageInitialPos = m_image.transform.position;
                m_pinImage.gameObject.SetActive(true);
                m_pinImage.rectTransform.anchoredPosition = Vector2.zero;
            }
            else
            {
                transform.position = m_initialPos;
                m_image.transform.position = m_imageInitialPos;
                m_pinImage.gameObject.SetActive(false);
            }

            m_pointerId = pointerId;
            m_arrowImage.gameObject.SetActive(false);
            SetColor(active);
        }

        void SetColor(bool active)
        {
            if (active)
            {
                m_image.color = m_imageColor;
                m_arrowImage.color = m_arrowImageColor;
            }
            else
            {
                // When inactive, the original RGB is kept but alpha is replaced with
                // m_deactiveAlpha, for both the base and the arrow.
                var c = m_imageColor;
                c.a = m_deactiveAlpha;
                m_image.color = c;

                c = m_arrowImageColor;
                c.a = m_deactiveAlpha;
                m_arrowImage.color = c;
            }
        }

        void UpdateVirtualAxes(Vector2 delta)
        {
            // A zero offset counts as inside the dead zone without any further test.
            var centered = delta == Vector2.zero;
            bool inDeadZone;
            if (centered)
                inDeadZone = true;
            else
            {
                // The offset is normalized to radius 1. With 0.25, anything under a quarter of the
                // radius sends zero on both axes.
                inDeadZone = delta.magnitude < m_deadZonePercent;
                if (inDeadZone)
                {
                    delta = Vector3.zero;
                    centered = true;
                }
                else if (m_snapAngle > 0)
                {
                    // An offset within half the snap angle of a cardinal direction snaps to it at
                    // full strength. With 30, anything within 15 degrees of up becomes (0, 1).
                    // Offsets between the cones pass through unchanged, and a snap angle of 0 or
                    // less turns snapping off.
                    var halfAngle = m_snapAngle / 2;
                    if (Mathf.Abs(Vector2.Angle(delta, Vector2.up)) <= halfAngle)
                        delta = Vector2.up;
                    else if (Mathf.Abs(Vector2.Angle(delta, Vector2.down)) <= halfAngle)
                        delta = Vector2.down;
                    else if (Mathf.Abs(Vector2.Angle(delta, Vector2.right)) <= halfAngle)
                        delta = Vector2.right;
                    else if (Mathf.Abs(Vector2.Angle(delta, Vector2.left)) <= halfAngle)
                        delta = Vector2.left;
                }
            }

            UpdateInput(delta.x, delta.y);

            m_arrowImage.gameObject.SetActive(!centered);
            if (!centered)
            {
                // The angle is measured from straight down. Vector2.Angle is unsigned, so the sign
                // comes from x: an offset to the right gives +90 and one to the left gives -90.
                var angle = Vector2.Angle(-Vector2.up, delta);
                if (delta.x < 0) angle = -angle;
                m_arrowImage.transform.localRotation = Quaternion.Euler(0, 0, angle);
            }

            // The base takes the dead-zone color while inside the dead zone and its original color
            // otherwise. On release, SetColor dims it again.
            m_image.color = inDeadZone ? m_inDeadZoneColor : m_imageColor;
        }

        void UpdateInput(float x, float y)
        {
            m_horizontalVirtualAxis.Update(x);
            m_verticalVirtualAxis.Update(y);
        }
    }
}
