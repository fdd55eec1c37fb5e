/*
 * Button handler that adds one mine when below the cap and affordable, spending wood and
 * population, then redraws the 矿场 panel under 矿场内容.
 */
using UnityEngine.UI;
using UnityEngine;

public class 矿场操作 : MonoBehaviour
{
    //矿场升级
    public void 升级()
    {
        if (玩家.矿场当前等级 >= 玩家.矿场最大等级)
        {
            GameObject.Find("矿场内容").GetComponent<矿场>().提示.text = "可建造空间不足";
        }
        else if (玩家.木材数 >= 玩家.矿场升级木材消耗 && 玩家.人口数 >= 玩家.矿场升级人口消耗)
        {
            玩家.矿场当前等级 += 1;
            玩家.木材数 -= 玩家.矿场升级木材消耗;
            玩家.人口数 -= 玩家.矿场升级人口消耗;
        }
        else
        {
            GameObject.Find("矿场内容").GetComponent<矿场>().提示.text = "资源不足";
        }
        获取矿场数据();
    }
    //刷新界面
    public void 获取矿场数据()
    {
        GameObject.Find("矿场内容").GetComponent<矿场>().获取矿场数据();
    }
}
