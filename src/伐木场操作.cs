/*
 * Button handler that adds one lumber camp when below the cap and affordable, spending wood and
 * population, then redraws the 伐木场 panel under 伐木场内容.
 */
using UnityEngine.UI;
using UnityEngine;

public class 伐木场操作 : MonoBehaviour
{
    //伐木场升级
    public void 升级()
    {
        // Checked first, so a full site reports lack of space even when resources are also short.
        if (玩家.伐木场当前等级 >= 玩家.伐木场最大等级)
        {
            GameObject.Find("伐木场内容").GetComponent<伐木场>().提示.text = "可建造空间不足";
        }
        else if (玩家.木材数 >= 玩家.伐木场升级木材消耗 && 玩家.人口数 >= 玩家.伐木场升级人口消耗)
        {
            玩家.伐木场当前等级 += 1;
            玩家.木材数 -= 玩家.伐木场升级木材消耗;
            玩家.人口数 -= 玩家.伐木场升级人口消耗;
        }
        else
        {
            GameObject.Find("伐木场内容").GetComponent<伐木场>().提示.text = "资源不足";
        }
        获取伐木场数据();
    }
    //刷新界面
    public void 获取伐木场数据()
    {
        GameObject.Find("伐木场内容").GetComponent<伐木场>().获取伐木场数据();
    }
}
