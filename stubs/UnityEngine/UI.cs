// Unity 引擎的替身（stand-in）：UI 组件 Text 与 Image，只留脚本读写的值。
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public float fillAmount;
    }
}
