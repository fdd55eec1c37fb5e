/*
 * Draws the farmland panel from 玩家 state: fields built against the cap, wood and population cost,
 * and food held. The monthly silver upkeep and food income come from the 下一回合 component.
 */
using UnityEngine.UI;
using UnityEngine;

public class 农田 : MonoBehaviour
{
    public Text 建筑数量;
    public Text 建造成本;
    public Text 食物数量;
    public Text 银两消耗;
    public Text 每年食物收入;
    public Text 提示;

    // Start is called before the first frame update
    void Start()
    {
        获取农田数据();
    }

    //刷新农田状态
    public void 获取农田数据()
    {
        //建筑状况
        建筑数量.text = string.Format("建筑数量：{0}/{1}", 玩家.农田当前等级, 玩家.农田最大等级);
        if (玩家.木材数 >= 玩家.农田升级木材消耗 && 玩家.人口数 >= 玩家.农田升级人口消耗)
        {
            建造成本.text = "建造成本：" + 玩家.农田升级木材消耗 + "木材，" + 玩家.农田升级人口消耗 + "人口";
        }
        else
        {
            // One colour tag wraps both costs, turning red when either wood or population falls
            // short.
            建造成本.text = "建造成本：<color=#ff0000>" + 玩家.农田升级木材消耗 + "木材，" + 玩家.农田升级人口消耗 + "人口</color>";
        }
        //资源增加
        食物数量.text = "食物数量：" + 玩家.食物数;
        银两消耗.text = "银两消耗：-" + GameObject.Find("下一回合").GetComponent<下一回合>().农田月银两消耗() + "银两/月";
        每年食物收入.text = "每年食物增加：" + GameObject.Find("下一回合").GetComponent<下一回合>().农田年收入食物数();
    }
}
