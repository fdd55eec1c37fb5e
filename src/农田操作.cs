/*
 * Button handler that adds one farm when below the cap and affordable, spending wood and
 * population, then redraws the 农田 panel under 农田内容.
 */
using UnityEngine.UI;
using UnityEngine;

public class 农田操作 : MonoBehaviour
{
    //农田升级
    public void 升级()
    {
        if (玩家.农田当前等级 >= 玩家.农田最大等级)
        {
            GameObject.Find("农田内容").GetComponent<农田>().提示.text = "可建造空间不足";
        }
        else if (玩家.木材数 >= 玩家.农田升级木材消耗 && 玩家.人口数 >= 玩家.农田升级人口消耗)
        {
            // A successful build sets no 提示 text, so an earlier message stays shown.
            玩家.农田当前等级 += 1;
            玩家.木材数 -= 玩家.农田升级木材消耗;
            玩家.人口数 -= 玩家.农田升级人口消耗;
        }
        else
        {
            GameObject.Find("农田内容").GetComponent<农田>().提示.text = "资源不足";
        }
        获取农田数据();
    }
    //刷新界面
    public void 获取农田数据()
    {
        GameObject.Find("农田内容").GetComponent<农田>().获取农田数据();
    }
}
