/*
 * Draws decorative trails of cat or mouse footprints that walk across the UI. Awake creates
 * m_maxLines lines. Each line runs from a random point on one screen edge to a point on a
 * different edge, at a random speed and brightness. Every frame, Update advances each line, and
 * the line stamps a footprint after each m_distanceInterval units, alternating left and right of
 * its path. Each print fades out through DOTween and then goes back into a pool queue for reuse. A
 * line that reaches its end asks the widget to respawn it after the fade duration, in the same
 * slot of m_lines.
 */
using System.Collections.Generic;
using Brivabex.App;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    class FootprintWidget : CmBehaviour
    {
        [SerializeField]
        private Sprite m_catFootprint;

        [SerializeField]
        private Sprite m_mouseFootprint;

        [SerializeField]
        private float m_disappearAlpha;

        /// <summary>
        /// The radii are half the UI reference resolution, so footprint positions are local offsets
        /// with the screen edges at ±radius; for example, 1920x1080 gives ±960 and ±540.
        /// </summary>
        private float m_widthRadius;

        private float m_heightRadius;

        [SerializeField]
        private float m_offsetDistance = 50f;

        [SerializeField]
        private float m_distanceInterval = 50f;

        [SerializeField]
        private float m_moveSpeed = 50f;

        [SerializeField]
        private float m_minSpeedRange = 0.5f;

        [SerializeField]
        private float m_maxSpeedRange = 3f;

        [SerializeField]
        private float m_colorOffset = 0.2f;

        [SerializeField]
        private int m_maxLines = 5;

        [SerializeField]
        private float m_disappearDuration = 3f;

        [SerializeField]
        private float m_originalAlpha = 0.5f;

        /// <summary>
        /// Holds the slot number for the next line; InitializeRandomFootprintLine reads it and
        /// passes it on as the line's index.
        /// </summary>
        private int m_index;

        private GameObject m_footprint;

        /// <summary>
        /// Grows to m_maxLines during Awake; after that, respawns overwrite entries in place.
        /// </summary>
        private List<FootprintLine> m_lines = new List<FootprintLine>();

        /// <summary>
        /// Pool of faded, inactive footprint objects waiting to be reused.
        /// </summary>
        private Queue<GameObject> m_footPrints = new Queue<GameObject>();

        /// <summary>
        /// Slots waiting for a delayed respawn, in the order their lines ended.
        /// </summary>
        private Queue<int> m_pendingIndices = new Queue<int>();

        private void Awake()
        {
            // The "Footprint" child is the template that is cloned when the pool is empty.
            m_footprint = transform.Find("Footprint").gameObject;

            var size = UIRoot.GetInstance().ReferenceResolution;
            m_widthRadius = size.x/ 2;
            m_heightRadius = size.y / 2;
            for (int i = 0; i < m_maxLines; i++)
            {
                // m_index must be set before each call because InitializeRandomFootprintLine takes
                // the slot from it.
                m_index = i;
                InitializeRandomFootprintLine();
            }
        }

        private void Update()
        {
            foreach (var line in m_lines)
                line.Update();
        }
        private void InitializeRandomFootprintLine()
        {
            int startSide = Random.Range(0, 4);
            var start = GetRandomPosition(startSide);
            // Adding 1 to 3 modulo 4 always picks an edge different from the start; for example,
            // start 3 plus 2 gives 1. A line therefore never runs along a single edge.
            int endSide = (startSide + Random.Range(1, 4)) % 4;
            var end = GetRandomPosition(endSide);
            // Scales the base speed by a random factor; with the defaults, this gives 25 to 150
            // units per second.
            float speed = m_moveSpeed * Random.Range(m_minSpeedRange, m_maxSpeedRange);
            bool isCat = Random.Range(0, 2) == 0;
            // The same shift is later added to r, g and b, so it only varies brightness.
            float colorOffset = Random.Range(-m_colorOffset, m_colorOffset);
            // The flag is true only while fewer than m_maxLines lines exist. Awake therefore
            // appends, and respawns replace an existing slot.
            InitializeFootprintLine(start, end, speed, isCat, colorOffset, m_index, m_lines.Count < m_maxLines);
        }

        private Vector2 GetRandomPosition(int side)
        {
            switch (side)
            {
                case 0: // Bottom
                    return new Vector2(Random.Range(-m_widthRadius, m_widthRadius), -m_heightRadius);
                case 1: // Right
                    return new Vector2(m_widthRadius, Random.Range(-m_heightRadius, m_heightRadius));
                case 2: // Top
                    return new Vector2(Random.Range(-m_widthRadius, m_widthRadius), m_heightRadius);
                case 3: // Left
                    return new Vector2(-m_widthRadius, Random.Range(-m_heightRadius, m_heightRadius));
                default:
                    throw new System.ArgumentException("Unknown side index", nameof(side));
            }
        }

        /// <summary>
        /// When add is false, index must already be a valid slot in m_lines.
        /// </summary>
        private void InitializeFootprintLine(Vector2 start, Vector2 end, float speed, bool cat, float colorOffset, int index, bool add = true)
        {
            var line = new FootprintLine(this, start, end, speed, colorOffset, cat, index);
            line.ShowFootprints();
            if (add)
                m_lines.Add(line);
            else
                m_lines[index] = line;
        }

        /// <summary>
        /// Respawning is deferred by the fade duration, so the old trail has faded before its slot
        /// is reused. Pending indices are queued in order, so each respawn fills the slot whose
        /// line ended.
        /// </summary>
        private void RemoveFootprintLine(int index)
        {
            m_pendingIndices.Enqueue(index);
            Invoke("RespawnFootprintLine", m_disappearDuration);
        }

        private void RespawnFootprintLine()
        {
            // Dequeue order matches enqueue order, and each Invoke pops one entry, so several
            // lines can be waiting at once.
            m_index = m_pendingIndices.Dequeue();
            InitializeRandomFootprintLine();
        }

        private GameObject GetFootprint()
        {
            // Returns null when the pool is empty; CreateFootprint then instantiates a new clone.
            if (m_footPrints.Count > 0)
                return m_footPrints.Dequeue();
            return null;
        }

        private void RemoveFootPrint(GameObject go)
        {
            // The print is deactivated before pooling, so it stays hidden until it is reused.
            go.SetActive(false);
            m_footPrints.Enqueue(go);
        }

        /// <summary>
        /// A single trail from a start point toward an end point; its state advances only through
        /// Update.
        /// </summary>
        private class FootprintLine
        {
            private FootprintWidget m_widget;

            private Vector2 m_startPosition;

            /// <summary>
            /// Current head of the trail, where the next footprint is placed.
            /// </summary>
            private Vector2 m_lastPosition;

            private Vector2 m_direction;

            private Vector2 m_offset;

            /// <summary>
            /// Distance walked since the last footprint; any excess over the interval carries over.
            /// </summary>
            private float m_moveDistance;

            private float m_maxDistance;

            private float m_moveSpeed;

            private float m_colorOffset;

            private bool m_showFootprints;

            private bool m_isCat;

            private bool m_isLeft;

            private int m_index;

            public FootprintLine(FootprintWidget widget, Vector2 startPosition, Vector2 endPosition, float moveSpeed, float colorOffset, bool isCat, int index)
            {
                m_widget = widget;
                m_isCat = isCat;
                m_moveSpeed = moveSpeed;
                m_colorOffset = colorOffset;
                m_index = index;

                m_lastPosition = m_startPosition = startPosition;
                // Stores the line length for the end test and the unit direction for movement.
                m_maxDistance = (endPosition - startPosition).magnitude;
                m_direction = (endPosition - startPosition).normalized;
                // The cross product with forward gives a perpendicular in the UI plane; for
                // example, direction (1,0) gives (0,-1). Prints are stepped sideways along this
                // vector.
                m_offset = Vector3.Cross(m_direction, Vector3.forward);
            }

            public void Update()
            {
                if (m_showFootprints)
                {
                    // The end test measures distance from the start. Clearing m_showFootprints
                    // ensures RemoveFootprintLine is called only once per line.
                    if ((m_lastPosition - m_startPosition).magnitude >= m_maxDistance)
                    {
                        m_showFootprints = false;
                        m_widget.RemoveFootprintLine(m_index);
                        return;
                    }
                    var delta = m_direction*m_moveSpeed*Time.deltaTime;
                    m_lastPosition += delta;
                    m_moveDistance += delta.magnitude;
                    // At most one print is placed per frame, and the remainder is kept; for
                    // example, interval 50 and 53 walked leaves 3.
                    if (m_moveDistance >= m_widget.m_distanceInterval)
                    {
                        m_moveDistance -= m_widget.m_distanceInterval;
                        // Rotates the sprite's up axis onto the walking direction.
                        CreateFootprint(Quaternion.FromToRotation(Vector2.up, delta.normalized));
                    }
                }
            }

            public void ShowFootprints()
            {
                m_showFootprints = true;
            }

            private void CreateFootprint(Quaternion rotation)
            {
                // Places the print m_offsetDistance to one side of the path. m_isLeft starts
                // false, so the first print goes on the negative side and later prints alternate.
                var position = m_lastPosition + m_offset*m_widget.m_offsetDistance* (m_isLeft ? 1 : -1);
                m_isLeft = !m_isLeft;

                var footprint = m_widget.GetFootprint();
                if (!footprint)
                {
                    // The clone is parented under the widget, and the false argument keeps its
                    // local layout.
                    footprint = Object.Instantiate(m_widget.m_footprint, m_widget.transform, false);
                }
                footprint.SetActive(true);
                footprint.transform.localPosition = position;
                footprint.transform.localRotation = rotation;
                var image = footprint.GetComponent<Image>();
                image.sprite = m_isCat? m_widget.m_catFootprint : m_widget.m_mouseFootprint;
                var color = m_isCat? AppRuntime.ClientConfig.DefaultCatUIColor : AppRuntime.ClientConfig.DefaultMouseUIColor;
                // Adds the offset to each channel and clamps the result to [0,1]; for example, r
                // 0.9 with offset 0.2 becomes 1. Alpha is reset to m_originalAlpha each time.
                color = new Color(Mathf.Clamp01(color.r + m_colorOffset), Mathf.Clamp01(color.g + m_colorOffset), Mathf.Clamp01(color.b + m_colorOffset), m_widget.m_originalAlpha);
                image.color = color;
                // Fades alpha to m_disappearAlpha over m_disappearDuration. The print goes back to
                // the pool only if the widget has not been destroyed by then.
                DOTween.ToAlpha(() => image.color, x => image.color = x, m_widget.m_disappearAlpha, m_widget.m_disappearDuration).OnComplete(() =>
                {
                    if (m_widget)
                    {
                        m_widget.RemoveFootPrint(footprint);
                    }
                });
            }
        }
    }
}
