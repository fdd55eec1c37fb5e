// Unity 引擎的替身（stand-in）：整数随机数，含下界、不含上界；上界不大于下界时返回下界。
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random 随机 = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : 随机.Next(minInclusive, maxExclusive);
        }
    }
}
