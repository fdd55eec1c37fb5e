// Unity 引擎的替身（stand-in）：上一帧以来的秒数，由宿主每帧设定。
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// This is writable here, while Unity's deltaTime is read-only.
        /// </summary>
        public static float deltaTime;
    }
}
