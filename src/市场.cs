/*
 * Draws the market panel: market count and build cost, stock of all four resources with monthly
 * silver gain, the next-month figure for each resource, and the trade size. Figures come from the
 * static 玩家 state and from the 下一回合 component found by name.
 */
using UnityEngine.UI;
using UnityEngine;

public class 市场 : MonoBehaviour
{
    public Text 建筑数量;
    public Text 建造成本;
    public Text 提示;
    //资源数量消耗和收入
    public Text 银两数量;
    public Text 每月银两增长;
    public Text 食物数量;
    public Text 木材数量;
    public Text 矿物数量;

    public Text 下月银两收入;
    public Text 下月食物收入;
    public Text 下月木材收入;
    public Text 下月矿物收入;

    //交易量
    public Text 交易数量;
    /// <summary>
    /// Static, so the amount chosen through 市场操作 persists and is shared by every trade; it starts
    /// at 50.
    /// </summary>
    public static int 交易量 = 50;

    // Start is called before the first frame update
    void Start()
    {
        获取市场数据();
        获取月收入();
        获取交易数量();
    }

    //刷新市场状态
    public void 获取市场数据()
    {
        //建筑状况
        建筑数量.text = string.Format("建筑数量：{0}/{1}", 玩家.市场当前等级, 玩家.市场最大等级);
        if (玩家.木材数 >= 玩家.市场升级木材消耗 && 玩家.人口数 >= 玩家.市场升级人口消耗)
        {
            建造成本.text = string.Format("建造成本：{0}木材，{1}人口", 玩家.市场升级木材消耗, 玩家.市场升级人口消耗);
        }
        else
        {
            建造成本.text = string.Format("建造成本：<color=#ff0000>{0}木材，{1}人口</color>", 玩家.市场升级木材消耗, 玩家.市场升级人口消耗);
        }
        //资源数量
        银两数量.text = string.Format("银两数量：{0}", 玩家.银两数);
        每月银两增长.text = "每月银两增加：" +
        GameObject.Find("下一回合").GetComponent<下一回合>().市场月收入();
        食物数量.text = string.Format("食物数量：{0}", 玩家.食物数);
        木材数量.text = string.Format("木材数量：{0}", 玩家.木材数);
        矿物数量.text = string.Format("矿物数量：{0}", 玩家.矿物数);
    }

    //交易数量
    public void 获取交易数量()
    {
        交易数量.text = string.Format("交易数量：{0}", 交易量);
    }

    //下一回合资源预览
    public void 获取月收入()
    {
        // Called only from Start here; 市场操作's refresh redraws stock and trade size but not this
        // preview.
        下月银两收入.text = string.Format("银两：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合银两结算());
        下月食物收入.text = string.Format("食物：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合食物结算());
        下月木材收入.text = string.Format("木材：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合木材结算());
        下月矿物收入.text = string.Format("矿物：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合矿物结算());
    }
}
