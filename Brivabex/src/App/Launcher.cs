/*
 * A startup-scene bootstrap that creates the GameApp from its prefab unless one already exists,
 * then destroys its own object.
 */
using UnityEngine;


namespace Brivabex.App
{
    public class Launcher : CmBehaviour
    {
        [SerializeField]
        GameApp m_gameAppPrefab;

        void Start()
        {
            if (GameApp.Instance == null)
            {
                Instantiate(m_gameAppPrefab);
            }

            Destroy(gameObject);
        }
    }
}
