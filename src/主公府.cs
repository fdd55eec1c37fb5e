/*
 * Runs the city-hall panel. It works out the next expansion's cost from the static 玩家 level and
 * shows it alongside a next-month income preview from the 下一回合 component, and it carries out the
 * expansion. 扩建 charges the cost fields set by the last refresh, so Start refreshes first and
 * every 扩建 ends with another refresh.
 */
using UnityEngine.UI;
using UnityEngine;

public class 主公府 : MonoBehaviour
{
    public Text 下一级城池名称;
    public Text 升级成本;
    public Text 扩建要求;
    public Text 提示;
    public int 升级银两消耗;
    public int 升级木材消耗;
    public int 升级矿物消耗;

    public Text 下月银两收入;
    public Text 下月食物收入;
    public Text 下月木材收入;
    public Text 下月矿物收入;


    // Start is called before the first frame update
    void Start()
    {
        获取主公府数据();
    }

    //刷新主公府数据
    public void 获取主公府数据()
    {
        升级资源消耗();
        获取月收入();
        下一级城池名称.text = 玩家.城池等级名称(玩家.城池等级 + 1);
        升级成本.text = string.Format("扩建：{0}银两、{1}木材、{2}矿物", 升级银两消耗, 升级木材消耗, 升级矿物消耗);
        扩建要求.text = "扩建后可建造更多建筑";
    }

    public void 获取月收入()
    {
        下月银两收入.text = string.Format("银两：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合银两结算());
        下月食物收入.text = string.Format("食物：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合食物结算());
        下月木材收入.text = string.Format("木材：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合木材结算());
        下月矿物收入.text = string.Format("矿物：{0}", GameObject.Find("下一回合").GetComponent<下一回合>().回合矿物结算());
    }

    //计算下一级城池消耗
    public void 升级资源消耗()
    {
        // Cost is (level+1)*level times the base, e.g. level 2 with base 100 gives 3*2*100 = 600.
        升级银两消耗 = (玩家.城池等级 + 1) * 玩家.城池等级 * 玩家.城池升级银两消耗;
        升级木材消耗 = (玩家.城池等级 + 1) * 玩家.城池等级 * 玩家.城池升级木材消耗;
        升级矿物消耗 = (玩家.城池等级 + 1) * 玩家.城池等级 * 玩家.城池升级矿物消耗;
    }

    //城池扩建
    public void 扩建()
    {
        // Only levels above 10 are refused, so level 10 can still expand once.
        if (玩家.城池等级 > 10)
        {
            提示.text = "已到当前等级上限，等待后续更新";
        }
        else if (玩家.银两数 >= 升级银两消耗 && 玩家.木材数 >= 升级木材消耗 && 玩家.矿物数 >= 升级矿物消耗)
        {
            玩家.银两数 -= 升级银两消耗;
            玩家.木材数 -= 升级木材消耗;
            玩家.矿物数 -= 升级矿物消耗;
            城池扩建效果();
            提示.text = "扩建完成";
        }
        else
        {
            提示.text = "资源不足";
        }
        获取主公府数据();
    }

    //城池进阶
    public void 城池扩建效果()
    {
        玩家.城池等级 += 1;
        // Caps use the new level: reaching level 3 gives 3*2 = 6 times each per-expansion value.
        玩家.民居最大等级 = 玩家.城池等级 * (玩家.城池等级 - 1) * 玩家.城池升级获得民居最大值;
        玩家.市场最大等级 = 玩家.城池等级 * (玩家.城池等级 - 1) * 玩家.城池升级获得市场最大值;
        玩家.军营最大等级 = 玩家.城池等级 * (玩家.城池等级 - 1) * 3;
        玩家.农田最大等级 = 玩家.城池等级 * (玩家.城池等级 - 1) * 玩家.城池升级获得农田最大值;
        玩家.伐木场最大等级 = 玩家.城池等级 * (玩家.城池等级 - 1) * 玩家.城池升级获得伐木场最大值;
    }
}
