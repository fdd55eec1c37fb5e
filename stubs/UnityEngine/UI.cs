// Unity 引擎的替身（stand-in）：UI 组件 Text 与 Image，只留脚本读写的值。
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        private float 填充;

        // 与引擎一样，赋入的值保持在 0 到 1 之间。
        public float fillAmount
        {
            get { return 填充; }
            set { 填充 = value < 0f ? 0f : (value > 1f ? 1f : value); }
        }
    }
}
