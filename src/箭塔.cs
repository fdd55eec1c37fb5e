/*
 * Draws the arrow-tower panel from 玩家 state: level against the cap, the mineral cost in red when
 * minerals are short, and an effect line that shows the current level as a percentage.
 */
using UnityEngine.UI;
using UnityEngine;

public class 箭塔 : MonoBehaviour
{
    public Text 箭塔级别;
    public Text 升级成本;
    public Text 箭塔效果;
    public Text 提示;

    // Start is called before the first frame update
    void Start()
    {
        获取箭塔数据();
    }

    //获取箭塔数据
    public void 获取箭塔数据()
    {
        箭塔级别.text = string.Format("建筑数量：{0}/{1}", 玩家.箭塔当前等级, 玩家.箭塔最大等级);
        if (玩家.矿物数 >= 玩家.箭塔升级矿物消耗)
        {
            升级成本.text = string.Format("建造成本：{0}矿物", 玩家.箭塔升级矿物消耗);
        }
        else
        {
            升级成本.text = string.Format("建造成本：<color=#ff0000>{0}矿物</color>", 玩家.箭塔升级矿物消耗);
        }
        箭塔效果.text = string.Format("（未实装）守城战提升我方军队{0}%伤害", 玩家.箭塔当前等级);
    }
}
