/*
 * Shows one panel for each territory event whose 玩家 flag is 1, and gives each panel's button
 * either a direct reward (矿脉) or a battle launch. Battle launchers fill static fields of 野战 and 敌军
 * and then load scene 3. 野战 clears the flag on a win, so the next 刷新事件列表 hides that panel. Two
 * click counters grant one-time rewards, guarded by flags on 玩家.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 领地事件列表 : MonoBehaviour
{
    public Text 领地提示;

    //出现流寇事件变量
    public GameObject 出现流寇物体;
    public Text 流寇数量;
    public Text 流寇奖励;
    public Text 出现流寇事件操作按钮名;

    //出现矿脉事件变量
    public GameObject 出现矿脉物体;
    public Text 矿脉数量;
    public Text 矿脉奖励;
    public Text 出现矿脉事件操作按钮名;

    //出现黄巾军事件变量
    public GameObject 出现黄巾军物体;
    public Text 黄巾军数量;
    public Text 黄巾军奖励;
    public Text 出现黄巾军事件操作按钮名;

    //出现商队事件变量
    public GameObject 出现商队物体;
    public Text 商队护卫数量;
    public Text 商队奖励;
    public Text 出现商队事件操作按钮名;

    //出现山贼事件变量
    public GameObject 出现山寨物体;
    public Text 山寨山贼数量;
    public Text 山寨奖励;
    public Text 出现山寨事件操作按钮名;

    //出现异人领地事件变量
    public GameObject 出现异人领地物体;
    public Text 异人领地士兵数量;
    public Text 异人领地奖励;
    public Text 出现异人领地事件操作按钮名;

    /// <summary>
    /// These counters live only on this component, so they restart at zero whenever it loads again;
    /// the 玩家 flags are what keep each reward to a single grant.
    /// </summary>
    private int 村长拜见跪拜天命次数 = 0;
    private int 村长搜索领地次数 = 0;

    // Start is called before the first frame update
    public void Start()
    {
        // Panels sync only when 刷新事件列表 runs, so a flag changed elsewhere shows up only after
        // another refresh.
        刷新事件列表();
    }

    public void 刷新事件列表()
    {
        出现流寇();
        出现矿脉();
        出现商队();
        出现黄巾军();
        出现山寨();
        出现异人领地();
    }

    public void 出现流寇()
    {
        if (玩家.出现流寇 == 1)
        {
            出现流寇物体.SetActive(true);
            流寇数量.text = $"数量：{事件.流寇数量}";
            流寇奖励.text = $"{事件.流寇奖励}";
            出现流寇事件操作按钮名.text = "攻击";
        }
        else
        {
            出现流寇物体.SetActive(false);
        }
    }
    public void 出现流寇事件操作()
    {
        // 入口 2 is the scene 野战 returns to on retreat or leave, and 事件ID chooses the reward in
        // 野战.事件奖励. 敌军.士兵数 is assigned after 敌军.流寇(), so it replaces whatever that call set.
        野战.入口 = 2;
        野战.事件ID = 事件.流寇事件ID;
        敌军.流寇();
        敌军.敌军类型 = 事件.流寇事件类型;
        敌军.士兵数 = 事件.流寇数量;
        SceneManager.LoadScene(3);
    }

    public void 出现矿脉()
    {
        // Unlike the other panels, this one is never hidden here; only 出现矿脉事件操作 hides it.
        if (玩家.出现矿脉 == 1)
        {
            出现矿脉物体.SetActive(true);
            矿脉数量.text = $"数量：{事件.可建造矿场数量}";
            矿脉奖励.text = $"{事件.矿脉奖励}";
            出现矿脉事件操作按钮名.text = "占领";
        }     
    }
    public void 出现矿脉事件操作()
    {
        // Claiming needs no battle: 矿场最大等级 grows by the number of buildable mines, and clearing
        // the flag stops 出现矿脉 from showing the panel again.
        玩家.矿场最大等级 += 事件.可建造矿场数量;
        玩家.出现矿脉 = 0;
        事件.矿脉事件完成状态 = 1;
        出现矿脉物体.SetActive(false);
        领地提示.text = 事件.矿脉事件结果;
    }

    public void 出现黄巾军()
    {
        if (玩家.出现黄巾军 == 1)
        {
            出现黄巾军物体.SetActive(true);
            黄巾军数量.text = $"数量：{事件.黄巾军数量}";
            黄巾军奖励.text = $"{事件.黄巾军奖励}";
            出现黄巾军事件操作按钮名.text = "攻击";
        }
        else
        {
            出现黄巾军物体.SetActive(false);
        }
    }
    public void 出现黄巾军事件操作()
    {
        // Same launch sequence as 出现流寇事件操作 but with the 黄巾军 setup; a win in 野战 adds 黄巾军奖励矿物 to
        // 矿物数.
        野战.入口 = 2;
        野战.事件ID = 事件.黄巾军事件ID;
        敌军.黄巾军();
        敌军.敌军类型 = 事件.黄巾军事件类型;
        敌军.士兵数 = 事件.黄巾军数量;
        SceneManager.LoadScene(3);
    }

    public void 出现商队()
    {
        if (玩家.出现商队 == 1)
        {
            出现商队物体.SetActive(true);
            商队护卫数量.text = $"数量：{事件.商队护卫数量}";
            商队奖励.text = $"{事件.商队奖励}";
            出现商队事件操作按钮名.text = "攻击";
        }
        else
        {
            出现商队物体.SetActive(false);
        }
    }
    public void 出现商队事件操作()
    {
        野战.入口 = 2;
        野战.事件ID = 事件.商队事件ID;
        敌军.护卫();
        敌军.敌军类型 = 事件.商队事件类型;
        敌军.士兵数 = 事件.商队护卫数量;
        SceneManager.LoadScene(3);
    }

    public void 出现山寨()
    {
        if (玩家.出现山寨 == 1)
        {
            出现山寨物体.SetActive(true);
            山寨山贼数量.text = $"数量：{事件.山寨山贼数量}";
            山寨奖励.text = $"{事件.山寨奖励}";
            出现山寨事件操作按钮名.text = "攻击";
        }
        else
        {
            出现山寨物体.SetActive(false);
        }
    }
    public void 出现山寨事件操作()
    {
        野战.入口 = 2;
        野战.事件ID = 事件.山寨事件ID;
        敌军.山贼();
        敌军.敌军类型 = 事件.山寨事件类型;
        敌军.士兵数 = 事件.山寨山贼数量;
        SceneManager.LoadScene(3);
    }

    public void 出现异人领地()
    {
        if (玩家.出现异人领地 == 1)
        {
            出现异人领地物体.SetActive(true);
            异人领地士兵数量.text = $"数量：{事件.异人领地士兵数量}";
            异人领地奖励.text = $"{事件.异人领地奖励}";
            出现异人领地事件操作按钮名.text = "攻击";
        }
        else
        {
            出现异人领地物体.SetActive(false);
        }
    }
    public void 出现异人领地事件操作()
    {
        野战.入口 = 2;
        野战.事件ID = 事件.异人领地事件ID;
        敌军.士兵();
        敌军.敌军类型 = 事件.异人领地事件类型;
        敌军.士兵数 = 事件.异人领地士兵数量;
        SceneManager.LoadScene(3);
    }

    public void 天命赏赐村长彩蛋()
    {
        if (玩家.天命赏赐村长 == 0)
        {
            村长拜见跪拜天命次数 += 1;
            // The tenth click while 天命赏赐村长 is 0 grants two soldiers and sets the flag to 1, so
            // later clicks do nothing; 存彩蛋 is called after that.
            if (村长拜见跪拜天命次数 >= 10)
            {
                玩家.士兵数 += 2;
                玩家.天命赏赐村长 = 1;
                领地提示.text = "引起了天道的注意，士兵+2";
                玩家.存彩蛋();
            }
        }
    }

    public void 村长搜索领地彩蛋()
    {
        if (玩家.村长搜索领地 == 0)
        {
            村长搜索领地次数 += 1;
            // The fifth click grants 200 银两 and sets 村长搜索领地 to 1, which blocks repeats.
            if (村长搜索领地次数 >= 5)
            {
                玩家.银两数 += 200;
                玩家.村长搜索领地 = 1;
                领地提示.text = "发现宝箱，获得200银两";
                玩家.存彩蛋();
            }
        }
    }
}
