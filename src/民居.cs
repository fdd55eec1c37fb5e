/*
 * Draws the housing panel from 玩家 state: houses built against the cap, wood cost and population.
 * The food residents eat and the population growth come from the 下一回合 component.
 */
using UnityEngine.UI;
using UnityEngine;

public class 民居 : MonoBehaviour
{
    public Text 建筑数量;
    public Text 建造成本;
    public Text 人口数量;
    public Text 人口消耗;
    public Text 每月人口增长;
    public Text 提示;

    // Start is called before the first frame update
    void Start()
    {
        获取民居数据();
    }

    //获取民居升级数据
    public void 获取民居数据()
    {
        //建筑状况
        建筑数量.text = string.Format("建筑数量：{0}/{1}", 玩家.民居当前等级, 玩家.民居最大等级);
        // Only wood is checked, matching 民居操作.升级; red marks a shortfall.
        if (玩家.木材数 >= 玩家.民居升级木材消耗)
        {
            建造成本.text = string.Format("建造成本：{0}木材", 玩家.民居升级木材消耗);
        }
        else
        {
            建造成本.text = string.Format("建造成本：<color=#ff0000>{0}木材</color>", 玩家.民居升级木材消耗);
        }
        //人口状况
        人口数量.text = string.Format("居民数量：{0}", 玩家.人口数);
        //人口消耗
        人口消耗.text = string.Format("居民消耗：-{0}食物/月",
            GameObject.Find("下一回合").GetComponent<下一回合>().民居人口消耗食物数());
        //民居增加人口
        每月人口增长.text = string.Format("每月人口增加：{0}",
            GameObject.Find("下一回合").GetComponent<下一回合>().民居人口增长());
    }
}
