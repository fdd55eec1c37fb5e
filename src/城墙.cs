/*
 * Draws the wall panel from 玩家 state: level against the cap and the mineral cost, shown in red
 * when minerals are short; the effect line is a fixed string.
 */
using UnityEngine.UI;
using UnityEngine;

public class 城墙 : MonoBehaviour
{
    public Text 城墙级别;
    public Text 升级成本;
    public Text 城墙效果;
    public Text 提示;

    // Start is called before the first frame update
    void Start()
    {
        获取城墙数据();
    }

    //获取城墙数据
    public void 获取城墙数据()
    {
        城墙级别.text = string.Format("建筑数量：{0}/{1}", 玩家.城墙当前等级, 玩家.城墙最大等级);
        if (玩家.矿物数 >= 玩家.城墙升级矿物消耗)
        {
            升级成本.text = string.Format("建造成本：{0}矿物", 玩家.城墙升级矿物消耗);
        }
        else
        {
            升级成本.text = string.Format("建造成本：<color=#ff0000>{0}矿物</color>", 玩家.城墙升级矿物消耗);
        }
        城墙效果.text = "（未实装）";
    }
}
