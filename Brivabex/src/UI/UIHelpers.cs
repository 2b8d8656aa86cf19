/*
 * Extension methods for scroll views that contain a Viewport/Content child. FillScrollView clones
 * a Placeholder child once per parameter, sizes the content for a vertical layout and scrolls to
 * the top. EnsureScrollViewPosition scrolls so that the first item matching a predicate is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Brivabex.UI
{
    static class UIHelpers
    {
        public static List<TElement> FillScrollView<TElement, TParam>(
            this Transform scrollView,
            IEnumerable<TParam> createParams,
            System.Func<TParam, Transform, TElement> createElement)
        {
            var content = scrollView.Find("Viewport/Content");
            // The placeholder stays in the content as a template; clones are activated
            // individually.
            var placeholder = content.Find("Placeholder").gameObject;

            var elements = new List<TElement>();
            foreach (var param in createParams)
            {
                var go = Object.Instantiate(placeholder, content);
                go.SetActive(true);
                // createElement receives the parameter and the clone's transform, and its result
                // is collected in order.
                elements.Add(createElement(param, go.transform));
            }

            var contentSizeDelta = content.GetComponent<RectTransform>();
            var verticalLayoutGroup = content.GetComponent<VerticalLayoutGroup>();
            // Height is the padding, plus spacing between items, plus the item heights; for
            // example, padding 10+10, spacing 5 and three 100-tall items give 330. With no items,
            // the spacing term is negative, which is why the result is clamped.
            var height = verticalLayoutGroup.padding.top + verticalLayoutGroup.padding.bottom
                + (elements.Count - 1)*verticalLayoutGroup.spacing + elements.Count*placeholder.GetComponent<RectTransform>().rect.height;
            if (height < 0)
            {
                height = 0;
            }
            contentSizeDelta.sizeDelta = new Vector2(0, height);

            var scrollRect = scrollView.GetComponent<ScrollRect>();
            // A normalized position of 1 is the top of a vertical scroll view.
            scrollRect.verticalNormalizedPosition = 1f;

            return elements;
        }

        public static void EnsureScrollViewPosition(this Transform scrollView, System.Func<Transform, bool> isInterestingItem)
        {
            var content = scrollView.Find("Viewport/Content");

            var itemIndex = -1;
            var itemCount = 0;
            foreach (Transform tr in content)
            {
                // Only active children with exactly one child count as items; the predicate tests
                // that inner child.
                if (!tr.gameObject.activeSelf || tr.childCount != 1)
                {
                    continue;
                }
                if (itemIndex == -1 && isInterestingItem(tr.GetChild(0)))
                {
                    itemIndex = itemCount;
                }
                ++itemCount;
            }

            if (itemIndex >= 0)
            {
                // Maps the item index to a scroll position; for example, item 2 of 5 gives ratio
                // 0.5, and item 0 gives 1, the top. A single item also maps to the top.
                var ratio = itemCount > 1 ? itemIndex / (float)(itemCount-1) : 0f;
                var scrollRect = scrollView.GetComponent<ScrollRect>();
                scrollRect.verticalNormalizedPosition = 1 - ratio;
            }
        }
    }
}
