/*
 * Draws the lumber-camp panel from 玩家 state: camps built against the cap, build cost and wood
 * held. The silver upkeep and wood income come from the 下一回合 component found by name.
 */
using UnityEngine.UI;
using UnityEngine;

public class 伐木场 : MonoBehaviour
{
    public Text 建筑数量;
    public Text 建造成本;
    public Text 木材数量;
    public Text 银两消耗;
    public Text 每月木材收入;
    public Text 提示;

    // Start is called before the first frame update
    void Start()
    {
        获取伐木场数据();
    }

    //刷新伐木场状态
    public void 获取伐木场数据()
    {
        //建筑状况
        建筑数量.text = string.Format("建筑数量：{0}/{1}", 玩家.伐木场当前等级, 玩家.伐木场最大等级);
        // Same test that 伐木场操作.升级 uses, so a red cost means a build would fail on resources.
        if (玩家.木材数 >= 玩家.伐木场升级木材消耗 && 玩家.人口数 >= 玩家.伐木场升级人口消耗)
        {
            建造成本.text = string.Format("建造成本：{0}人口，{1}木材", 玩家.伐木场升级人口消耗, 玩家.伐木场升级木材消耗);
        }
        else
        {
            // The colour tag opens in this fragment and closes in the next.
            建造成本.text = string.Format("建造成本：<color=#ff0000>{0}人口，", 玩家.伐木场升级人口消耗) +
            string.Format("{0}木材</color>", 玩家.伐木场升级木材消耗);
        }
        //资源状况
        木材数量.text = string.Format("木材数量：{0}", 玩家.木材数);
        //资源消耗
        银两消耗.text = string.Format("银两消耗：-{0}银两/月",
        GameObject.Find("下一回合").GetComponent<下一回合>().伐木场月银两消耗());
        //资源增加
        每月木材收入.text = string.Format("每年木材增加：{0}",
            GameObject.Find("下一回合").GetComponent<下一回合>().伐木场收入数());
    }
}
