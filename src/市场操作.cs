/*
 * Handles the market buttons: building a market, choosing the trade size held in the static
 * 市场.交易量, and buying or selling food, wood and minerals for silver. Every trade moves 交易量 units
 * and then redraws the 市场 panel under 市场内容. Failures write 银两不足 or 资源不足 to its 提示.
 */
using UnityEngine.UI;
using UnityEngine;

public class 市场操作 : MonoBehaviour
{
    //市场升级
    public void 升级()
    {
        if (玩家.市场当前等级 >= 玩家.市场最大等级)
        {
            GameObject.Find("市场内容").GetComponent<市场>().提示.text = "可建造空间不足";
        }
        else if (玩家.木材数 >= 玩家.市场升级木材消耗 && 玩家.人口数 >= 玩家.市场升级人口消耗)
        {
            玩家.市场当前等级 += 1;
            玩家.木材数 -= 玩家.市场升级木材消耗;
            玩家.人口数 -= 玩家.市场升级人口消耗;
        }
        else
        {
            资源不足();
        }
        刷新市场数据();
    }



    //刷新市场数据
    public void 刷新市场数据()
    {
        GameObject.Find("市场内容").GetComponent<市场>().获取市场数据();
        GameObject.Find("市场内容").GetComponent<市场>().获取交易数量();
    }

    //修改交易数量
    public void 交易数量50()
    {
        // The three presets are all multiples of 10, so the per-10 pricing below loses nothing to
        // integer division.
        市场.交易量 = 50;
        GameObject.Find("市场内容").GetComponent<市场>().获取交易数量();
    }

    public void 交易数量100()
    {
        市场.交易量 = 100;
        GameObject.Find("市场内容").GetComponent<市场>().获取交易数量();
    }

    public void 交易数量1000()
    {
        市场.交易量 = 1000;
        GameObject.Find("市场内容").GetComponent<市场>().获取交易数量();
    }

    //购买食物
    public void 购买食物()
    {
        // Price is 交易量/10*12 in integer arithmetic, e.g. 50 food costs 5*12 = 60 silver and 1000
        // costs 1200.
        if (玩家.银两数 >= 市场.交易量 / 10 * 12) 
        {
            玩家.银两数 -= (市场.交易量 / 10 * 12);
            玩家.食物数 += 市场.交易量;
        }
        else 
        {
            银两不足();
        }
        刷新市场数据();
    }

    //出售食物
    public void 出售食物()
    {
        if (玩家.食物数 >= 市场.交易量)
        {
            // Selling returns less than buying costs: 50 food yields 5*8 = 40 silver against 60 to
            // buy.
            玩家.银两数 += (市场.交易量 / 10 * 8);
            玩家.食物数 -= 市场.交易量;
        }
        else
        {
            资源不足();
        }
        刷新市场数据();
    }

    //购买木材
    public void 购买木材()
    {
        // Wood trades at 16 per 10 to buy and 12 per 10 to sell; minerals below use 21 and 17.
        if (玩家.银两数 >= 市场.交易量 / 10 * 16)
        {
            玩家.银两数 -= (市场.交易量 / 10 * 16);
            玩家.木材数 += 市场.交易量;
        }
        else
        {
            银两不足();
        }
        刷新市场数据();
    }

    //出售木材
    public void 出售木材()
    {
        if (玩家.木材数 >= 市场.交易量) 
        {
            玩家.银两数 += (市场.交易量 / 10 * 12);
            玩家.木材数 -= 市场.交易量;
        }
        else
        {
            资源不足();
        }
        刷新市场数据();
    }

    //购买矿物
    public void 购买矿物()
    {
        if (玩家.银两数 >= 市场.交易量 / 10 * 21)
        {
            玩家.银两数 -= (市场.交易量 / 10 * 21);
            玩家.矿物数 += 市场.交易量;
        }
        else
        {
            银两不足();
        }
        刷新市场数据();
    }

    //出售矿物
    public void 出售矿物()
    {
        if (玩家.矿物数 >= 市场.交易量) 
        {
            玩家.银两数 += (市场.交易量 / 10 * 17);
            玩家.矿物数 -= 市场.交易量;
        }
        else
        {
            资源不足();
        }
        刷新市场数据();
    }

    public void 银两不足()
    {
        GameObject.Find("市场内容").GetComponent<市场>().提示.text = "银两不足";
    }

    public void 资源不足()
    {
        GameObject.Find("市场内容").GetComponent<市场>().提示.text = "资源不足";
    }
}
