/*
 * Resolves a field battle one turn per tactic button. Each turn spends a full 蓄力条 charge, scales
 * base damage by a counter check against a random enemy tactic, and subtracts the losses from
 * 玩家.士兵数 and 敌军.士兵数. The static fields 入口 and 事件ID are set by the scene that loads this one; they
 * pick the scene to return to and the settlement page and reward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 野战 : MonoBehaviour
{
    public Text 玩家兵力;
    public Text 玩家战法;
    public Text 玩家战损;
    public Text 敌军名称;
    public Text 敌军兵力;
    public Text 敌军战法;
    public Text 敌军战损;
    /// <summary>
    /// Scene build index loaded by 撤退 and 离开; 领地事件列表 sets it to 2 before loading this scene.
    /// </summary>
    public static int 入口;
    /// <summary>
    /// Selects the reward branch in 事件奖励; the value 0 also makes 敌军胜利 show 被攻破城池结算页面 and makes 撤退
    /// refuse to leave.
    /// </summary>
    public static int 事件ID;

    public int 战斗结果 = 0;
    public Text 撤退战场按钮;

    /// <summary>
    /// Starting counts taken in Start; 玩家血条 divides by 玩家最大兵力 for its fill, and the settlement
    /// losses are these values minus the current counts.
    /// </summary>
    public static int 玩家最大兵力;
    public static int 敌军最大兵力;

    public int 玩家伤害 = 0;
    public int 敌军伤害 = 0;

    /// <summary>
    /// Tactic codes are 1 for 枪阵, 2 for 冲锋 and 3 for 远射, and 0 before any tactic is used.
    /// </summary>
    public int 玩家使用战法 = 0;
    public int 敌军使用战法 = 0;

    public GameObject 结算页面;
    public GameObject 被攻破城池结算页面;
    public Text 结算战斗结果;
    public Text 结算敌军战损;
    public Text 结算玩家战损;
    public Text 结算奖励;

    // Start is called before the first frame update
    void Start()
    {
        敌军名称.text = 敌军.名称;
        敌军最大兵力 = 敌军.士兵数;
        玩家最大兵力 = 玩家.士兵数;
        更新兵力();
    }

    public void 更新兵力()
    {
        敌军兵力.text = $"{敌军.士兵数}/{敌军最大兵力}";
        玩家兵力.text = $"{玩家.士兵数}/{玩家最大兵力}";
    }

    public void 基础伤害()
    {
        // Each side's damage is its soldier count times its attack minus the other side's defence,
        // e.g. 100 soldiers with 士兵攻击 12 against 防御 5 give 700.
        玩家伤害 = 玩家.士兵数 * (玩家.士兵攻击 - 敌军.防御);
        敌军伤害 = 敌军.士兵数 * (敌军.攻击 - 玩家.士兵防御);
    }

    public void 枪阵()
    {
        // A tactic fires only when the bar is full; resetting 进度 to 0 makes 蓄力条 refill it by
        // Time.deltaTime until it reaches 满值 of 1, about one second.
        if (蓄力条.进度 >= 蓄力条.满值)
        {
            蓄力条.进度 = 0;
            玩家使用战法 = 1;

            伤害计算();
            战损结算();
            更新兵力();
        }
    }

    public void 冲锋()
    {
        if (蓄力条.进度 >= 蓄力条.满值)
        {
            蓄力条.进度 = 0;
            玩家使用战法 = 2;

            伤害计算();
            战损结算();
            更新兵力();
        }
    }

    public void 远射()
    {
        if (蓄力条.进度 >= 蓄力条.满值)
        {
            蓄力条.进度 = 0;
            玩家使用战法 = 3;

            伤害计算();
            战损结算();
            更新兵力();
        }
    }

    public void 枪阵克制计算()
    {
        // Random.Range with int bounds excludes the upper one, so the enemy tactic is 1, 2 or 3.
        // Against 冲锋 the player deals 140% and takes 60%, against 远射 the reverse, and a matching
        // 枪阵 changes nothing. The division comes first, so 95 damage becomes 9 * 14 = 126.
        敌军使用战法 = UnityEngine.Random.Range(1, 4);
        if (敌军使用战法 == 2)
        {
            玩家伤害 = (玩家伤害 / 10) * 14;
            敌军伤害 = (敌军伤害 / 10) * 6;
        }
        else if (敌军使用战法 == 3)
        {
            玩家伤害 = (玩家伤害 / 10) * 6;
            敌军伤害 = (敌军伤害 / 10) * 14;
        }
    }

    public void 冲锋克制计算()
    {
        敌军使用战法 = UnityEngine.Random.Range(1, 4);
        if (敌军使用战法 == 3)
        {
            玩家伤害 = (玩家伤害 / 10) * 14;
            敌军伤害 = (敌军伤害 / 10) * 6;
        }
        else if (敌军使用战法 == 1)
        {
            玩家伤害 = (玩家伤害 / 10) * 6;
            敌军伤害 = (敌军伤害 / 10) * 14;
        }
    }

    public void 远射克制计算()
    {
        敌军使用战法 = UnityEngine.Random.Range(1, 4);
        if (敌军使用战法 == 1)
        {
            玩家伤害 = (玩家伤害 / 10) * 14;
            敌军伤害 = (敌军伤害 / 10) * 6;
        }
        else if (敌军使用战法 == 2)
        {
            玩家伤害 = (玩家伤害 / 10) * 6;
            敌军伤害 = (敌军伤害 / 10) * 14;
        }
    }

    public void 伤害计算()
    {
        基础伤害();
        if (玩家使用战法 == 1)
        {
            枪阵克制计算();
        }
        else if (玩家使用战法 == 2)
        {
            冲锋克制计算();
        }
        else if (玩家使用战法 == 3)
        {
            远射克制计算();
        }
        战法显示();
    }

    public void 战法显示()
    {
        if (玩家使用战法 == 1)
        {
            玩家战法.text = "枪阵";
        }
        else if (玩家使用战法 == 2)
        {
            玩家战法.text = "冲锋";
        }
        else if (玩家使用战法 == 3)
        {
            玩家战法.text = "远射";
        }

        if (敌军使用战法 == 1)
        {
            敌军战法.text = "枪阵";
        }else if (敌军使用战法 == 2)
        {
            敌军战法.text = "冲锋";
        }
        else if (敌军使用战法 == 3)
        {
            敌军战法.text = "远射";
        }
    }

    public void 战损结算()
    {
        敌军战损结算();
        // Enemy losses are applied first; if they end the battle through 玩家胜利, 玩家战损结算 still runs
        // on the same turn.
        玩家战损结算();
    }

    public void 敌军战损结算()
    {
        // Losses are the damage divided by 敌军.血量; a result at or above the remaining count sets
        // the count to zero and ends the battle as a win.
        var 敌军战损数 = 玩家伤害 / 敌军.血量;
        if (敌军战损数 >= 敌军.士兵数)
        {
            敌军战损.text = $"-{敌军.士兵数}";
            敌军.士兵数 = 0;
            更新兵力();
            玩家胜利();
        }
        else
        {
            敌军战损.text = $"-{敌军战损数}";
            敌军.士兵数 -= 敌军战损数;
        }
    }

    public void 玩家战损结算()
    {
        // Mirrors the enemy side using 敌军伤害 and 玩家.士兵血量; reaching zero calls 敌军胜利 instead.
        var 玩家战损数 = 敌军伤害 / 玩家.士兵血量;
        if (玩家战损数 >= 玩家.士兵数)
        {
            玩家战损.text = $"-{玩家.士兵数}";
            玩家.士兵数 = 0;
            敌军胜利();
        }
        else
        {
            玩家战损.text = $"-{玩家战损数}";
            玩家.士兵数 -= 玩家战损数;
        }
    }

    public void 敌军胜利() 
    {
        if (事件ID == 0)
        {
            被攻破城池结算页面.SetActive(true);
        }
        else
        {
            结算页面.SetActive(true);
        } 
         
        结算战斗结果.text = $"战斗失败";
        结算敌军战损.text = $"敌军战损：{敌军最大兵力 - 敌军.士兵数}";
        结算玩家战损.text = $"我军战损：{玩家最大兵力 - 玩家.士兵数}";
        结算奖励.text = null;
        战斗结果 = 1;
    }

    public void 玩家胜利()
    {
        结算页面.SetActive(true);
        结算战斗结果.text = $"战斗胜利";
        结算敌军战损.text = $"敌军战损：{敌军最大兵力 - 敌军.士兵数}";
        结算玩家战损.text = $"我军战损：{玩家最大兵力 - 玩家.士兵数}";
        战斗结果 = 0;

        // Branches exist for 事件ID 0, 1, 3, 4, 5 and 6; any other value grants nothing and leaves
        // 结算奖励 unchanged.
        事件奖励();
    }

    public void 事件奖励()
    {
        if (事件ID == 0)
        {
            // Each branch adds the rewards, sets the event's completion state to 1 and clears its
            // flag on 玩家; 领地事件列表 reads the 出现 flags to decide which panels to show.
            玩家.人口数 += 事件.敌军入侵奖励人口;
            事件.敌军入侵事件完成状态 = 1;
            结算奖励.text = 事件.敌军入侵事件结果;
            玩家.敌军入侵 = 0;
        }

        if (事件ID == 1)
        {
            玩家.人口数 += 事件.流寇奖励人口;
            事件.流寇事件完成状态 = 1;
            结算奖励.text = 事件.流寇事件结果;
            玩家.出现流寇 = 0;
        }

        if (事件ID == 3)
        {
            玩家.矿物数 += 事件.黄巾军奖励矿物;
            事件.黄巾军事件完成状态 = 1;
            结算奖励.text = 事件.黄巾军事件结果;
            玩家.出现黄巾军 = 0;
        }

        if (事件ID == 4)
        {
            玩家.银两数 += 事件.商队奖励银两;
            事件.商队事件完成状态 = 1;
            结算奖励.text = 事件.商队事件结果;
            玩家.出现商队 = 0;
        }

        if (事件ID == 5)
        {
            玩家.人口数 += 事件.山寨奖励人口;
            玩家.食物数 += 事件.山寨奖励食物;
            玩家.银两数 += 事件.山寨奖励银两;
            玩家.木材数 += 事件.山寨奖励木材;
            玩家.矿物数 += 事件.山寨奖励矿物;
            事件.山寨事件完成状态 = 1;
            结算奖励.text = 事件.山寨事件结果;
            玩家.出现山寨 = 0;
        }

        if (事件ID == 6)
        {
            玩家.人口数 += 事件.异人领地奖励人口;
            玩家.食物数 += 事件.异人领地奖励食物;
            玩家.银两数 += 事件.异人领地奖励银两;
            玩家.木材数 += 事件.异人领地奖励木材;
            玩家.矿物数 += 事件.异人领地奖励矿物;
            事件.异人领地事件完成状态 = 1;
            结算奖励.text = 事件.异人领地事件结果;
            玩家.出现异人领地 = 0;
        }
    }

    public void 撤退()
    {
        // With 事件ID 0, only the button label changes. Otherwise one round of player losses from
        // the current 敌军伤害 is applied before loading 入口, and that can trigger 敌军胜利.
        if (事件ID == 0)
        {
            撤退战场按钮.text = "被包围";
        }
        else
        {
            玩家战损结算();
            SceneManager.LoadScene(入口);
        }
    }

    public void 离开()
    {
        SceneManager.LoadScene(入口);
    }

    public void 敌军入侵战斗失败()
    {
        // LoadScene finishes after the current frame, so 删除存档 still runs.
        SceneManager.LoadScene(0);
        玩家.删除存档();
    }
}
