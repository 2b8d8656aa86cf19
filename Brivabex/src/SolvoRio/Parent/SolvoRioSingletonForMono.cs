using UnityEngine;

namespace SolvoRio.Parent
{
    /// <summary>
    /// MonoBehaviour的单例类
    /// </summary>
    /// <typeparam name="T">必须继承自SingletonForMono</typeparam>
    public class SolvoRioSingletonForMono<T> : MonoBehaviour where T : SolvoRioSingletonForMono<T>
    {
        /// <summary>
        /// Static fields exist once per closed generic type, so each T gets its own GameObject, all
        /// with the same name.
        /// </summary>
        private static GameObject _gameObject = null;
        private static T _instance = null;
        public static T Instance
        {
            get
            {

                return CreateInstance();
            }
        }

        /// <summary>
        /// 创建单例对象，如果已存在则不创建
        /// </summary>
        /// <returns></returns>
        private static T CreateInstance()
        {
            if (null == _instance)
            {
                if (_gameObject == null)
                {
                    // When a component is created here, this is the name SolvoRio_IOS passes to
                    // the native layer for callbacks.
                    _gameObject = new GameObject("__SolvoRio(Singleton)");
                    // 确保实例不会被卸载
                    DontDestroyOnLoad(_gameObject);
                }

                // 先尝试从场景组件中取脚本
                _instance = _gameObject.GetComponent<T>();
                // Initialise runs only when the component is added here, not when one was already
                // on the object.
                if (_instance == null)
                {
                    // 新建脚本
                    _instance = _gameObject.AddComponent<T>();
                    _instance.Initialise();
                }
            }
            return _instance;
        }

        /// <summary>
        /// 单例初始化接口，防止某些类必需初始化在Awake后做，可以覆盖该方法。
        /// </summary>
        public virtual void Initialise()
        {
            // do nothing.
        }
    }
}
