/*
 * Runs the monthly turn: it advances the calendar, settles resources in the static 玩家 state,
 * writes an income report into the 建筑类 object's 主城数据 message text, starts any pending invasion
 * battle, rolls new random events and saves. Each income and upkeep figure is computed on demand
 * from 玩家's levels, stocks and month, so the same methods serve both settlement and the report.
 * Events carry over a month: 随机事件 only sets flags and text, and a set 敌军入侵 flag is acted on at the
 * next 结束本月, before that month's new rolls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class 下一回合 : MonoBehaviour
{
    public void 结束本月()
    {
        // The month goes up before settlement, so the July food harvest and the report use the new
        // month.
        玩家.月++;
        刷新年月();
        回合资源结算();
        GameObject.Find("建筑类").GetComponent<主城数据>().获取玩家数据();
        回合资源收入消息();
        // Loads the battle scene if an invasion flag from an earlier turn is set.
        // SceneManager.LoadScene completes in the next frame, so the event rolls and the save
        // below still run in this call.
        敌军入侵事件战斗();
        随机事件();
        玩家.存储所有数据();
    }

    private void 刷新年月()
    {
        // The month only rises by one per turn, so a single subtraction is enough: 13 becomes 1
        // and the year goes up.
        if (玩家.月 > 12)
        {
            玩家.月 =玩家.月-12;
            玩家.年++;
        }
    }
    /// <summary>
    /// Each stock is clamped at 0 after adding its net change. Population is settled first, so the
    /// food check that follows uses the new population. Wood and ore are weighed against the silver
    /// before it is settled.
    /// </summary>
    private void 回合资源结算()
    {
        玩家.人口数 = 玩家.人口数 + 回合人口收入();
        if (玩家.人口数 < 0)
        {
            玩家.人口数 = 0;
        }
        int 木材结算 = 回合木材结算();
        int 矿物结算 = 回合矿物结算();
        玩家.银两数=玩家.银两数+ 回合银两结算();
        if (玩家.银两数 < 0)
        {
            玩家.银两数 = 0;
        }
        玩家.食物数=玩家.食物数+ 回合食物结算();
        if (玩家.食物数 < 0)
        {
            玩家.食物数 = 0;
        }
        玩家.木材数=玩家.木材数+ 木材结算;
        if (玩家.木材数 < 0)
        {
            玩家.木材数 = 0;
        }
        玩家.矿物数=玩家.矿物数+ 矿物结算;
        if (玩家.矿物数 < 0)
        {
            玩家.矿物数 = 0;
        }        
    }

    private void 回合资源收入消息()
    {
        // Each figure is recalculated here from the state after settlement. For example, food
        // upkeep uses the new population and the wood rate is checked against the new silver.
        GameObject.Find("建筑类").GetComponent<主城数据>().消息.text =string.Format("{0}年{1}月", 玩家.年, 玩家.月)
                                                                    +string.Format("\n资源收入：{0}人口，", 回合人口收入())
                                                                     +string.Format("{0}银两，", 回合银两结算())
                                                                     +string.Format("{0}食物，", 回合食物结算())
                                                                     +string.Format("{0}木材，", 回合木材结算())
                                                                     +string.Format("{0}矿物", 回合矿物结算());
        // The check uses <= because settlement clamps every stock at 0, so 0 is the lowest value a
        // stock can hold here.
        if (玩家.食物数 <= 0)
        {
            GameObject.Find("建筑类").GetComponent<主城数据>().消息.text += "\n<color=#ff0000>食物不足，居民减少</color>";
        }
        if (玩家.银两数 <= 0)
        {
            GameObject.Find("建筑类").GetComponent<主城数据>().消息.text += "\n<color=#ff0000>银两不足，木材与矿物减少</color>";
        }
    }

    

    public int 回合人口收入()                                       //食物充足，正常增加民居*2，食物数不够，只能增加30%
    {
        int 人口收入 = 0;
        if (食物是否充足() == true)
        {
            人口收入 = 人口收入 + 民居人口增长();
        }
        else
        {
            // Integer division drops the fraction before multiplying: 民居 level 3 gives 6/10*3 = 0,
            // and level 5 gives 10/10*3 = 3.
            人口收入 = 人口收入+民居人口增长()/10*3;
        }
        return 人口收入;
    }
    public int 民居人口增长()
    {
        return 玩家.民居当前等级 * 2;
    }


    public int 回合银两结算()
    {
        return 回合银两收入() - 回合银两消耗();
    }
    public int 回合银两收入()
    {
        return 市场月收入();
    }
    public int 市场月收入()
    {
        return 玩家.市场当前等级 * 16;
    }
    public int 回合银两消耗()
    {
        // With every building at level 1 and 10 soldiers, upkeep is 3 + 2 + 1 + 1 + 17 = 24
        // against 16 market income, so silver falls by 8 a month.
        return 士兵银两消耗() + 民居月银两消耗() + 农田月银两消耗() + 伐木场月银两消耗() + 矿场月银两消耗();
    }
    public int 士兵银两消耗()
    {
        // Soldiers cost 3 silver per full group of ten, so 19 soldiers cost the same as 10.
        return 玩家.士兵数 / 10 * 3;
    }
    public int 民居月银两消耗()
    {
        return 玩家.民居当前等级 *2;
    }
    public int 农田月银两消耗()
    {
        return 玩家.农田当前等级;
    }
    public int 伐木场月银两消耗()
    {
        return 玩家.伐木场当前等级;
    }
    public int 矿场月银两消耗()
    {
        return 玩家.矿场当前等级 * 17;
    }




    public int 回合食物结算()
    {
        return 回合食物收入() - 回合食物消耗();
    }
    public int 回合食物收入()
    {
        int 食物收入=0;
        // Farms pay out only in month 7, for example 204 food at farm level 1. Every other month,
        // food income is 0.
        if(玩家.月== 7)
        {
            食物收入 += 农田年收入食物数();
        }
        return 食物收入;
    }
    public int 农田年收入食物数()
    {
        return 玩家.农田当前等级 * 204;
    }
    public int 回合食物消耗()
    {
        // Each of the four production buildings eats one food per level, plus one per ten
        // population and one per ten soldiers. Starting values give 4 + 2 + 1 = 7.
        return 玩家.市场当前等级+玩家.伐木场当前等级+玩家.农田当前等级+玩家.矿场当前等级 + 民居人口消耗食物数() + 士兵食物消耗();
    }
    public int 民居人口消耗食物数()
    {
        return 玩家.人口数 / 10;
    }
    public int 士兵食物消耗()
    {
        return 玩家.士兵数 / 10;
    }

    public int 回合木材结算()
    {
        
        return 回合木材收入() - 回合木材消耗();
    }
    public int 回合木材收入()
    {
        int 木材收入=0;
        // Wood and ore output halve, rounding down, when this month's silver net would take the
        // stock below 0. For example, 伐木场 level 1 yields 12 or 6.
        if(银两是否充足()==true){
            木材收入 += 伐木场收入数();
        }
        else{
            木材收入+=伐木场收入数()/2;
        }
        return 木材收入;
    }
    public int 伐木场收入数()
    {
        return 玩家.伐木场当前等级 * 12;
    }
    public int 回合木材消耗()
    {
        return 0;
    }

    public int 回合矿物结算()
    {
        return 回合矿物收入() - 回合矿物消耗();
    }
    public int 回合矿物收入()
    {
        int 矿物收入 = 0;
        if (银两是否充足() == true)
        {
            矿物收入 += 矿场收入数();
        }
        else
        {
            矿物收入 += 矿场收入数() / 2;
        }
            return 矿物收入;
    }
    public int 矿场收入数()
    {
        return 玩家.矿场当前等级 * 9;
    }
    public int 回合矿物消耗()
    {
        return 士兵矿物消耗();
    }
    public int 士兵矿物消耗()
    {
        return 玩家.士兵数 / 10;
    }

    public bool 食物是否充足()
    {
        bool 结果 = true;
        // Sufficient means the stock stays at or above 0 after this month's net change. Because it
        // reads the current stocks, the answer depends on where in the settlement it is called.
        if (玩家.食物数 + 回合食物结算() < 0)
        {
            结果 = false;
        }
        return 结果;
    }
    public bool 银两是否充足()
    {
        bool 结果 = true;
        if (玩家.银两数 + 回合银两结算() < 0)
        {
            结果 = false;
        }
        return 结果;
    }
    public bool 矿物是否充足()
    {
        bool 结果 = true;
        if (玩家.矿物数 + 回合矿物结算() < 0)
        {
            结果 = false;
        }
        return 结果;
    }

    public void 随机事件()
    {
        // Integer Random.Range excludes its upper bound, so this draws 0 to 10 and fires only on
        // 0, a 1-in-11 chance.
        if (Random.Range(0, 11) < 1)                              //敌军入侵概率10％
        {
            敌军入侵();
        }
        // These draws run from 0 to 100, so a threshold n fires with an n/101 chance. Each event
        // is rolled independently, and several can fire in one month.
        if (Random.Range(0, 101) < 60)                             //流寇概率60%
        {
            出现流寇();
        }
        if (Random.Range(0, 101) < 5)                              //矿脉概率5%
        {
            出现矿脉();
        }
        if (Random.Range(0, 101) < 10)                              //商队概率10%
        {
            出现商队();
        }
        if (Random.Range(0, 101) < 30)                              //黄巾军概率30%
        {
            出现黄巾军();
        }
        if (Random.Range(0, 101) < 15)                              //山寨概率15%
        {
            出现山寨();
        }
        if (Random.Range(0, 101) < 1)                              //异人领地1%
        {
            出现异人领地();
        }
    }

    public  void 敌军入侵()
    {
        // The flag is saved at the end of 结束本月, and the battle starts on the next turn through
        // 敌军入侵事件战斗.
        玩家.敌军入侵 = 1;
        事件.敌军入侵();
        Text 消息=GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n" + 事件.敌军入侵描述;
    }
    public void 敌军入侵事件战斗()
    {
        if (玩家.敌军入侵 == 1)
        {
            // Clearing the flag before the scene load keeps the battle from starting again on a
            // later turn.
            玩家.敌军入侵 = 0;
            野战.事件ID = 事件.敌军入侵事件ID;
            // The return value is discarded. The call sets the 敌军 stats for the city level, while
            // the troop count used is the one stored when the invasion was announced.
            事件.敌军数量();
            敌军.士兵数 = 事件.敌军入侵数量;
            野战.入口 = 1;
            SceneManager.LoadScene(3);
            return;
        }
    }

    public void 出现流寇()
    {
        // Each 出现 method follows the same pattern: set its 玩家 flag, have 事件 roll the encounter,
        // then append the description to the message. The flag is persisted by the save at the end
        // of the turn.
        玩家.出现流寇 = 1;
        事件.出现流寇();
        Text 消息 = GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n"+"报：" + 事件.流寇描述;
    }
    public void 出现矿脉()
    {
        玩家.出现矿脉 = 1;
        事件.出现矿脉();
        Text 消息 = GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n" + "报：" + 事件.矿脉描述;
    }
    public void 出现黄巾军()
    {
        玩家.出现黄巾军 = 1;
        事件.出现黄巾军();
        Text 消息 = GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n" + "报：" + 事件.黄巾军描述;
    }
    public void 出现商队()
    {
        玩家.出现商队 = 1;
        事件.出现商队();
        Text 消息 = GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n" + "报：" + 事件.商队描述;
    }
    public void 出现山寨()
    {
        玩家.出现山寨 = 1;
        事件.出现山寨();
        Text 消息 = GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n" + "报：" + 事件.山寨描述;
    }
    public void 出现异人领地()
    {
        玩家.出现异人领地 = 1;
        事件.出现异人领地();
        Text 消息 = GameObject.Find("建筑类").GetComponent<主城数据>().消息;
        消息.text += "\n\n" + "报：" + 事件.异人领地描述;
    }

}
