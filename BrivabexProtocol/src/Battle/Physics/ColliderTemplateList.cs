/*
 * Holds box and circle collider configs in separate typed lists, so each serializes under its own
 * proto field. Colliders merges them into one sequence, and AddElement routes a base-typed
 * template into the list that matches its runtime type.
 */
using ProtoSharp;
using System.Xml.Serialization;
using System.Collections.Generic;
using Brivabex.Protocol.Utils;
namespace Brivabex.Protocol.Battle.Physics
{
    [ProtoMessage]
    public class ColliderTemplateList : DataConfig.IConfg
    {
        [ProtoField(1)]
        public List<BoxColliderTemplate> BoxColliders;
        [ProtoField(2)]
        public List<CircleColliderTemplate> CircleColliders;
        public void Validate()
        {
            // A null or empty list skips these checks.
            if (BoxColliders != null && BoxColliders.Count > 0) BoxColliders.ValidateNotEmpty("方形碰撞体");
            if (CircleColliders != null && CircleColliders.Count > 0) CircleColliders.ValidateNotEmpty("圆形碰撞体");
        }
        public IEnumerable<ColliderTemplate> Colliders
        {
            get
            {
                // A new list is built on every read, with boxes before circles, so callers may
                // change it without touching the stored lists.
                var colliders = new List<ColliderTemplate>();
                MergeElements(colliders, BoxColliders);
                MergeElements(colliders, CircleColliders);
                return colliders;
            }
        }
        private static void MergeElements<T>(List<ColliderTemplate> list, List<T> elements) where T : ColliderTemplate
        {
            if (elements == null) { return; }
            foreach (var element in elements)
                list.Add(element);
        }
        public void AddElement(ColliderTemplate element)
        {
            // A template of any other type, or null, matches no case and is dropped without error.
            switch (element)
            {
                case BoxColliderTemplate box: { AddElement(ref BoxColliders, box); break; }
                case CircleColliderTemplate circle: { AddElement(ref CircleColliders, circle); break; }
            }
        }
        private static void AddElement<T>(ref List<T> list, T element) where T : ColliderTemplate
        {
            // The list is created on first use; passing it by ref lets the new list be stored back
            // into the field.
            if (list == null)
                list = new List<T>();
            list.Add(element);
        }
    }
}
