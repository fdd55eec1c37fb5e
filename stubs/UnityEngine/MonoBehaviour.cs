// Unity 引擎的替身（stand-in）：脚本组件的基类。
namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// This is a writable field here, unlike Unity's read-only property.
        /// </summary>
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
