/*
 * Button handler that raises the wall one level for minerals when below the cap, or reports why
 * not, then redraws the 城墙 panel under 城墙内容.
 */
using UnityEngine.UI;
using UnityEngine;

public class 城墙操作 : MonoBehaviour
{
    //城墙升级
    public void 升级()
    {
        if (玩家.城墙当前等级 >= 玩家.城墙最大等级)
        {
            GameObject.Find("城墙内容").GetComponent<城墙>().提示.text = "可建造空间不足";
        }
        else if (玩家.矿物数 >= 玩家.城墙升级矿物消耗)
        {
            // Success sets no 提示 text, so an earlier message stays shown.
            玩家.城墙当前等级 += 1;
            玩家.矿物数 -= 玩家.城墙升级矿物消耗;
        }
        else if (玩家.矿物数 < 玩家.城墙升级矿物消耗)
        {
            GameObject.Find("城墙内容").GetComponent<城墙>().提示.text = "资源不足";
        }
        GameObject.Find("城墙内容").GetComponent<城墙>().获取城墙数据();
    }

    //刷新城墙数据
    public void 刷新城墙数据()
    {
        GameObject.Find("城墙内容").GetComponent<城墙>().获取城墙数据();
    }
}
