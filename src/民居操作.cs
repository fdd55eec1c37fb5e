/*
 * Button handler that adds one house for wood when below the cap, or writes why not to the 民居
 * panel's 提示, then redraws that panel under 民居内容.
 */
using UnityEngine.UI;
using UnityEngine;

public class 民居操作 : MonoBehaviour
{
    //民居升级
    public void 升级()
    {
        if (玩家.民居当前等级 >= 玩家.民居最大等级)
        {
            GameObject.Find("民居内容").GetComponent<民居>().提示.text = "可建造空间不足";
        }
        else if (玩家.木材数 >= 玩家.民居升级木材消耗)
        {
            玩家.民居当前等级 += 1;
            玩家.木材数 -= 玩家.民居升级木材消耗;
        }
        else if (玩家.木材数 < 玩家.民居升级木材消耗)
        {
            GameObject.Find("民居内容").GetComponent<民居>().提示.text = "资源不足";
        }
        GameObject.Find("民居内容").GetComponent<民居>().获取民居数据();
    }

    //刷新界面数据
    public void 刷新民居数据()
    {
        GameObject.Find("民居内容").GetComponent<民居>().获取民居数据();
    }
}
