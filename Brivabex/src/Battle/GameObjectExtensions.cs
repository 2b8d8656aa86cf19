/*
 * Shows or hides a GameObject and all of its descendants by setting enabled on their Renderer and
 * AnimatableSpriteRenderer components. Active state is left untouched, so scripts on the hidden
 * objects keep running.
 */
using UnityEngine;

namespace Brivabex.Battle
{
    static class GameObjectExtensions
    {
        public static void SetVisibility(this GameObject go, bool visibility)
        {
            var renderers = go.GetComponents<Renderer>();
            foreach (var renderer in renderers)
            {
                renderer.enabled = visibility;
            }

            var spriteRenderers = go.GetComponents<AnimatableSpriteRenderer>();
            foreach (var spriteRenderer in spriteRenderers)
            {
                spriteRenderer.enabled = visibility;
            }

            // Iterating a Transform yields its direct children; the recursion then reaches every
            // deeper level.
            foreach (Transform t in go.transform)
            {
                t.gameObject.SetVisibility(visibility);
            }
        }
    }
}
