/*
 * Button handler that raises the arrow tower one level for minerals when below the cap, or writes
 * why not to the 箭塔 panel's 提示, then redraws that panel under 箭塔内容.
 */
using UnityEngine.UI;
using UnityEngine;

public class 箭塔操作 : MonoBehaviour
{
    //箭塔升级
    public void 升级()
    {
        if (玩家.箭塔当前等级 >= 玩家.箭塔最大等级)
        {
            GameObject.Find("箭塔内容").GetComponent<箭塔>().提示.text = "可建造空间不足";
        }
        else if (玩家.矿物数 >= 玩家.箭塔升级矿物消耗)
        {
            玩家.箭塔当前等级 += 1;
            玩家.矿物数 -= 玩家.箭塔升级矿物消耗;
        }
        else if (玩家.矿物数 < 玩家.箭塔升级矿物消耗)
        {
            GameObject.Find("箭塔内容").GetComponent<箭塔>().提示.text = "资源不足";
        }
        GameObject.Find("箭塔内容").GetComponent<箭塔>().获取箭塔数据();
    }

    //刷新箭塔数据
    public void 刷新箭塔数据()
    {
        GameObject.Find("箭塔内容").GetComponent<箭塔>().获取箭塔数据();
    }
}
