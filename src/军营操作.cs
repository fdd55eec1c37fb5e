/*
 * Handles the barracks buttons: building a barracks for wood, and recruiting one soldier at a time
 * for 100 minerals and 1 population. Each action writes its outcome to the 军营 panel's 提示 and
 * redraws that panel.
 */
using UnityEngine.UI;
using UnityEngine;

public class 军营操作 : MonoBehaviour
{
    //军营升级
    public void 升级()
    {
        if (玩家.军营当前等级 >= 玩家.军营最大等级)
        {
            GameObject.Find("军营内容").GetComponent<军营>().提示.text = "可建造空间不足";
        }
        else if (玩家.木材数 >= 玩家.军营升级木材消耗)
        {
            玩家.军营当前等级 += 1;
            玩家.木材数 -= 玩家.军营升级木材消耗;
        }
        else if (玩家.木材数 < 玩家.军营升级木材消耗)
        {
            GameObject.Find("军营内容").GetComponent<军营>().提示.text = "资源不足";
        }
        GameObject.Find("军营内容").GetComponent<军营>().获取军营数据();
    }

    //刷新军营数据
    public void 刷新军营数据()
    {
        GameObject.Find("军营内容").GetComponent<军营>().获取军营数据();
    }

    //招募士兵
    public void 招募士兵()
    {
        if (招募条件() == true)
        {
            招募士兵消耗();
        }
        刷新军营数据();
    }

    //招募条件
    public bool 招募条件()
    {
        // The cap is 400 soldiers per barracks, e.g. 2 barracks allow recruiting until 800; with
        // none, nothing can be recruited.
        bool 士兵未达上限 = 玩家.士兵数 < 玩家.军营当前等级 * 400;
        if (士兵未达上限 == false)
        {
            GameObject.Find("军营内容").GetComponent<军营>().提示.text = "士兵已达上限";
        }
        // Both checks always run, so when both fail the population message overwrites the cap
        // message.
        bool 人口充足 = 玩家.人口数 >= 1;
        if (人口充足 == false)
        {
            GameObject.Find("军营内容").GetComponent<军营>().提示.text = "人口不足";
        }

        return 士兵未达上限 == true && 人口充足 == true ? true : false;
    }

    //招募士兵消耗
    public void 招募士兵消耗()
    {
        // Reached only after 招募条件 passes, so the mineral message appears only when the cap and
        // population checks are fine.
        if (玩家.矿物数 >= 100)
        {
            GameObject.Find("军营内容").GetComponent<军营>().提示.text = "招募1名士兵";
            玩家.矿物数 -= 100;
            玩家.士兵数 += 1;
            玩家.人口数 -= 1;
        }
        else
        {
            GameObject.Find("军营内容").GetComponent<军营>().提示.text = "矿物不足";
        }

    }
}
