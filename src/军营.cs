/*
 * Draws the barracks panel from 玩家 state: barracks built against the cap, build cost in wood and
 * the soldier count. The monthly silver, food and mineral upkeep comes from the 下一回合 component.
 */
using UnityEngine.UI;
using UnityEngine;

public class 军营 : MonoBehaviour
{
    public Text 建筑数量;
    public Text 建造成本;
    public Text 士兵数;
    public Text 军队维护费;
    public Text 军队训练成本;
    public Text 提示;

    // Start is called before the first frame update
    void Start()
    {
        获取军营数据();
    }


    //获取军营数据
    public void 获取军营数据()
    {
        //建筑状况
        建筑数量.text = string.Format("建筑数量：{0}/{1}", 玩家.军营当前等级, 玩家.军营最大等级);
        // Wood is the only cost checked, matching 军营操作.升级; red text marks a shortfall.
        if (玩家.木材数 >= 玩家.军营升级木材消耗)
        {
            建造成本.text = string.Format("建造成本：{0}木材", 玩家.军营升级木材消耗);
        }
        else
        {
            建造成本.text = string.Format("建造成本：<color=#ff0000>{0}木材</color>", 玩家.军营升级木材消耗);
        }
        //资源增加
        士兵数.text = string.Format("士兵数量：{0}", 玩家.士兵数);
        军队维护费.text = "士兵消耗：" +
        string.Format("{0}银两/月，", GameObject.Find("下一回合").GetComponent<下一回合>().士兵银两消耗()) +
        string.Format("{0}食物/月，", GameObject.Find("下一回合").GetComponent<下一回合>().士兵食物消耗()) +
        string.Format("{0}矿物/月", GameObject.Find("下一回合").GetComponent<下一回合>().士兵矿物消耗());
    }
}
