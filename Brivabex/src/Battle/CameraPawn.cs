/*
 * Creates a follow camera from a prefab under the scene pawn and, in LateUpdate, eases it toward
 * the XY position of a target. Awake sets the clip planes and depth from the level mesh bounds,
 * records the shake tween's base strength, and disables the app's default camera. OnDispose turns
 * the default camera back on. Shake rewinds the tween, scales the stored base strength, and
 * restarts it.
 */
using UnityEngine;
using Transform = UnityEngine.Transform;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using DG.Tweening;
using Brivabex.Protocol.Messages;
using Brivabex.Bundles;
using Brivabex.App;

namespace Brivabex.Battle
{
    internal class CameraPawn : CmBehaviour
    {
        [SerializeField]
        private float m_smoothTime = 0.15f;

        private Camera m_camera;
        private Transform m_target;
        private Vector3 m_lastPostion;
        private Vector3 m_currentVelocity;
        private Vector2 m_shakeStrength;
        private DOTweenAnimation m_shake;

        public static CameraPawn Create(ScenePawn scenePawn, Vector3 position)
        {
            // The using block disposes the loaded asset handle as soon as the instance has been
            // made and its component fetched.
            using (var bundleAsset = AppRuntime.AssetDepot.Load<GameObject>("Prefabs/Battle/CameraPawn.prefab"))
            {
                var obj = Instantiate(bundleAsset.Asset, position, Quaternion.identity, scenePawn.transform);
                obj.name = typeof(CameraPawn).Name;
                return obj.GetComponent<CameraPawn>();
            }
        }

        void Awake()
        {
            m_lastPostion = transform.position;
            m_shake = transform.Find("Camera").GetComponent<DOTweenAnimation>();
            // Stored once, so each Shake scales from the prefab's strength and not from the
            // previous shake's values.
            m_shakeStrength = m_shake.endValueV3;
            SetupCamera();
            GameApp.Instance.DefaultCamera.enabled = false;
        }

        protected override void OnDispose()
        {
            if (GameApp.Instance.DefaultCamera)
                GameApp.Instance.DefaultCamera.enabled = true;

            base.OnDispose();
        }

        private void SetupCamera()
        {
            var levelMesh = GameObject.Find("LevelStatics/LevelMesh");
            if (!levelMesh)
            {
                // When this path is taken, m_camera stays null, so the Camera property returns
                // null.
                Debug.LogWarning("The LevelMesh object is not found in the current scene. The setup of camera will be skipped.");
                return;
            }
            var levelMeshBounds = levelMesh.GetComponent<MeshFilter>().mesh.bounds;
            // With a mesh depth of 10, the camera sits at local z -15.5 and its far plane is 16.
            // The view therefore reaches 0.5 units past the parent's z = 0 plane.
            float maxExtents = levelMeshBounds.size.z * 1.5f;
            m_camera = transform.Find("Camera").GetComponent<Camera>();
            m_camera.nearClipPlane = 0;
            m_camera.farClipPlane = maxExtents + 1;
            m_camera.orthographicSize = DataConfig.Battle.CharacterViewRadius;
            Vector3 localPosition = m_camera.transform.localPosition;
            localPosition.z = -(maxExtents + 0.5f);
            m_camera.transform.localPosition = localPosition;
        }

        void LateUpdate()
        {
            if (m_target != null)
            {
                // A smooth time of zero or less snaps straight to the target; otherwise SmoothDamp
                // carries its velocity between frames in m_currentVelocity.
                if (m_smoothTime > 0)
                    m_lastPostion = transform.position = Vector3.SmoothDamp(m_lastPostion, TargetPosition, ref m_currentVelocity, m_smoothTime, float.MaxValue, Time.deltaTime);
                else
                    m_lastPostion = transform.position = TargetPosition;
            }
        }

        public Transform FollowTarget { get { return m_target; } set { m_target = value; } }

        public void Shake(float duration, float xStrength, float yStrength)
        {
            m_shake.DORewind();
            m_shake.duration = duration;
            // The arguments are multipliers on the stored base strength, so passing 1 and 1
            // replays the prefab's own shake.
            m_shake.endValueV3 = new Vector3(m_shakeStrength.x * xStrength, m_shakeStrength.y * yStrength, 0.0f);
            m_shake.DORestart();
        }

        public Camera Camera { get { return m_camera; } }

        /// <summary>
        /// The Vector2 cast drops the target's z, so the pawn always follows on the z = 0 plane.
        /// </summary>
        private Vector3 TargetPosition { get { return (Vector2)m_target.position; } }
    }
}
