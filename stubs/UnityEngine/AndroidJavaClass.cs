// Stand-in for the Unity engine (not in the repository): a Java class of the Android player.
// There is no Java side here: calls do nothing and return default values.
namespace UnityEngine
{
    public class AndroidJavaClass
    {
        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return default(T);
        }
    }
}
