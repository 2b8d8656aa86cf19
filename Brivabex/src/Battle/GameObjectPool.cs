/*
 * Recycles GameObject instances per prefab. Each prefab, keyed by its instance id, gets a queue of
 * spare instances parented under an inactive "Cache" child. CreateInstance takes an instance from
 * the queue or instantiates a new one, and records the instance-to-prefab mapping that
 * ReleaseInstance needs to find the pool again. Releasing notifies IRecyclable components, then
 * caches the object, or destroys it once the queue already holds m_poolSize objects. Prefabs given
 * by asset path are loaded once through AppRuntime.AssetDepot and cached, and the "characters" and
 * "battle" bundles stay locked from Awake until OnDispose.
 */
using System;
using System.Collections.Generic;
using Brivabex.App;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Brivabex.Battle
{
    class GameObjectPool : CmBehaviour
    {
        public interface IRecyclable
        {
            void OnRelease();
        }

        class Pool
        {
            public readonly GameObject Prefab;
            public readonly Queue<GameObject> Instances;

            public Pool(GameObject prefab)
            {
                Prefab = prefab;
                Instances = new Queue<GameObject>();
            }
        }

        /// <summary>
        /// Lock handles from AssetDepot.LockBundle, held for the pool's lifetime and released in
        /// OnDispose.
        /// </summary>
        private IDisposable m_characterAbLocker;
        private IDisposable m_battleAbLocker;

        [SerializeField]
        private int m_poolSize = 10;

        private Transform m_cacheRoot;

        /// <summary>
        /// Keyed by prefab instance id, so one prefab reached through different asset paths shares
        /// a single pool.
        /// </summary>
        private readonly Dictionary<int, Pool> m_pools = new Dictionary<int, Pool>();
        /// <summary>
        /// Maps each handed-out instance's id to its prefab's id. ReleaseInstance depends on this
        /// entry, and the entry is removed when the instance returns to a queue.
        /// </summary>
        private readonly Dictionary<int, int> m_objectPoolKeys = new Dictionary<int, int>();
        private readonly Dictionary<string, GameObject> m_prefabsByPath = new Dictionary<string, GameObject>();

        void Awake()
        {
            m_characterAbLocker = AppRuntime.AssetDepot.LockBundle("characters");
            m_battleAbLocker = AppRuntime.AssetDepot.LockBundle("battle");

            var go = new GameObject("Cache");
            go.transform.parent = transform;
            m_cacheRoot = go.transform;
            // Deactivating the cache root keeps every child inactive in the hierarchy without
            // touching the children's own active flags, so an instance becomes live again as soon
            // as it is reparented.
            go.SetActive(false);
        }

        protected override void OnDispose()
        {
            Dvm.DisposableObject.SafeDispose(ref m_characterAbLocker);
            Dvm.DisposableObject.SafeDispose(ref m_battleAbLocker);

            base.OnDispose();
        }

        public GameObject CreateInstance(string assetPath, Vector3 position, Quaternion rotation, Transform parent)
        {
            var prefab = EnsurePrefab(assetPath);
            return CreateInstance(prefab, position, rotation, parent);
        }

        public GameObject CreateInstance(string assetPath, Vector3 position, Transform parent)
        {
            return CreateInstance(assetPath, position, parent.rotation, parent);
        }

        public GameObject CreateInstance(string assetPath, Transform parent)
        {
            return CreateInstance(assetPath, parent.position, parent.rotation, parent);
        }

        public GameObject CreateInstance(GameObject prefab, Vector3 position, Quaternion rotation, Transform parent)
        {
            var pool = EnsurePool(prefab);
            return CreateInstance(pool, position, rotation, parent);
        }

        public GameObject CreateInstance(GameObject prefab, Vector3 position, Transform parent)
        {
            return CreateInstance(prefab, position, parent.rotation, parent);
        }

        public GameObject CreateInstance(GameObject prefab, Transform parent)
        {
            return CreateInstance(prefab, parent.position, parent.rotation, parent);
        }

        public void PreCreateInstance(string assetPath)
        {
            var prefab = EnsurePrefab(assetPath);
            PreCreateInstance(prefab);
        }

        public void PreCreateInstance(GameObject prefab)
        {
            var pool = EnsurePool(prefab);

            // Warm-up instances go straight into the queue and are not checked against m_poolSize.
            var instance = Instantiate(pool.Prefab, m_cacheRoot);
            pool.Instances.Enqueue(instance);
        }

        private GameObject EnsurePrefab(string assetPath)
        {
            GameObject prefab;
            if (!m_prefabsByPath.TryGetValue(assetPath, out prefab))
            {
                // The asset reference is disposed right after reading it; only the prefab object
                // is kept, cached by path, so later calls skip loading.
                using (var assetRef = AppRuntime.AssetDepot.Load<GameObject>(assetPath))
                {
                    prefab = assetRef.Asset;
                    m_prefabsByPath.Add(assetPath, prefab);
                }
            }

            return prefab;
        }

        private Pool EnsurePool(GameObject prefab)
        {
            var prefabId = prefab.GetInstanceID();
            Pool pool;
            if (!m_pools.TryGetValue(prefabId, out pool))
            {
                pool = new Pool(prefab);
                m_pools.Add(prefabId, pool);
            }
            return pool;
        }

        private GameObject CreateInstance(Pool pool, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject instance;
            // Peek uses UnityEngine.Object's truth test, which is false for a destroyed object, so
            // a destroyed spare makes this fall through to instantiating a fresh one.
            if (pool.Instances.Count > 0 && pool.Instances.Peek())
            {
                instance = pool.Instances.Dequeue();

                instance.transform.position = position;
                instance.transform.rotation = rotation;
                // Position and rotation are set in world space before reparenting, and assigning
                // parent keeps the world pose, so the result matches the Instantiate branch.
                instance.transform.parent = parent;
            }
            else
            {
                instance = Instantiate(pool.Prefab, position, rotation, parent);
            }

            m_objectPoolKeys.Add(instance.GetInstanceID(), pool.Prefab.GetInstanceID());
            
            return instance;
        }

        public void ReleaseInstance(GameObject go)
        {
            int prefabId;
            if (m_objectPoolKeys.TryGetValue(go.GetInstanceID(), out prefabId))
            {
                // Every IRecyclable component on the root object is notified before the object is
                // cached or destroyed.
                foreach (var r in go.GetComponents<IRecyclable>())
                {
                    r.OnRelease();
                }

                var pool = m_pools[prefabId];
                if (pool.Instances.Count >= m_poolSize)
                {
                    Destroy(go);
                }
                else
                {
                    go.transform.parent = m_cacheRoot;
                    m_objectPoolKeys.Remove(go.GetInstanceID());
                    pool.Instances.Enqueue(go);
                }
            }
            else
            {
                // Objects not made by this pool, or already returned to a queue, have no key, so
                // they throw here.
                throw new InvalidOperationException(string.Format("Instance '{0}' is not allocated from pool", go.name));
            }
        }
    }
}
