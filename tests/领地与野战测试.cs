/*
 * Checks territory events and field battle by sending host clicks and reading script fields,
 * static game state and saved preferences. Battles are reached through 攻打流寇 or a 下一回合 event
 * method, and frames with seconds drive the charge bar.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class 领地与野战测试 : 测试基类
{
    private static 野战 战场 => 组件<野战>("野战");

    [Fact]
    public void 领地_显示出现的事件与数量_占领矿脉提高矿场上限()
    {
        玩家.出现商队 = 0;
        组件<下一回合>("下一回合").出现流寇();
        组件<下一回合>("下一回合").出现矿脉();
        点("切换场景 进入领地");
        var 列表 = 组件<领地事件列表>("领地事件列表");
        Assert.InRange(事件.流寇数量, 10, 19);
        Assert.Equal(($"数量：{事件.流寇数量}", "攻击"), (列表.流寇数量.text, 列表.出现流寇事件操作按钮名.text));
        Assert.Equal(("数量：1", "占领"), (列表.矿脉数量.text, 列表.出现矿脉事件操作按钮名.text));
        Assert.True(列表.出现流寇物体.activeSelf && 列表.出现矿脉物体.activeSelf && !列表.出现商队物体.activeSelf);
        点("领地事件列表 出现矿脉事件操作");
        Assert.Equal((6, 0, 1), (玩家.矿场最大等级, 玩家.出现矿脉, 事件.矿脉事件完成状态));
        Assert.Equal(("占领成功，可建造1个新矿场", false), (列表.领地提示.text, 列表.出现矿脉物体.activeSelf));
    }

    [Theory]
    [InlineData("出现流寇", "流寇数量", "流寇", 1)]
    [InlineData("出现黄巾军", "黄巾军数量", "黄巾军", 3)]
    [InlineData("出现商队", "商队护卫数量", "护卫", 4)]
    [InlineData("出现山寨", "山寨山贼数量", "山贼", 5)]
    [InlineData("出现异人领地", "异人领地士兵数量", "士兵", 6)]
    public void 领地_攻打事件_以该事件的敌军开战_胜则得奖励(string 事件名, string 数量字段, string 敌军名, int 事件ID)
    {
        // The row strings are member names used by reflection: row 出现商队 calls 下一回合.出现商队, sets
        // 事件.商队护卫数量, and reads 事件.商队事件结果 and 玩家.出现商队.
        typeof(下一回合).GetMethod(事件名).Invoke(组件<下一回合>("下一回合"), null);
        typeof(事件).GetField(数量字段).SetValue(null, 1);
        点("切换场景 进入领地", $"领地事件列表 {事件名}事件操作");
        // Scene 3 with 入口 2 marks a battle entered from the territory, which 离开 returns to.
        Assert.Equal((3, 2, 事件ID), (宿主.当前场景, 野战.入口, 野战.事件ID));
        Assert.Equal((敌军名, "1/1"), (战场.敌军名称.text, 战场.敌军兵力.text));
        int 资源 = 玩家.人口数 + 玩家.银两数 + 玩家.食物数 + 玩家.木材数 + 玩家.矿物数;
        点("野战 枪阵");
        Assert.Equal("战斗胜利", 战场.结算战斗结果.text);
        Assert.Equal((string)typeof(事件).GetField(事件名.Substring(2) + "事件结果").GetValue(null), 战场.结算奖励.text);
        Assert.True(玩家.人口数 + 玩家.银两数 + 玩家.食物数 + 玩家.木材数 + 玩家.矿物数 > 资源);
        Assert.Equal(0, (int)typeof(玩家).GetField(事件名).GetValue(null));
        点("野战 离开");
        Assert.Equal(2, 宿主.当前场景);
    }

    [Fact]
    public void 领地彩蛋_十次得两名士兵_五次得两百银两_各只一次并存下()
    {
        点("切换场景 进入领地");
        for (int 次 = 0; 次 < 9; 次++)
        {
            点("领地事件列表 天命赏赐村长彩蛋");
        }
        Assert.Equal(10, 玩家.士兵数);
        // Click ten grants two soldiers and sets the saved flag, and click eleven gives nothing
        // more, so the count is 12, not 14.
        点("领地事件列表 天命赏赐村长彩蛋", "领地事件列表 天命赏赐村长彩蛋");
        Assert.Equal((12, 1), (玩家.士兵数, PlayerPrefs.GetInt("天命赏赐村长")));
        for (int 次 = 0; 次 < 6; 次++)
        {
            点("领地事件列表 村长搜索领地彩蛋");
        }
        // Click five adds 200 to the starting 500, and click six adds nothing.
        Assert.Equal((700, 1), (玩家.银两数, PlayerPrefs.GetInt("村长搜索领地")));
        Assert.Equal("发现宝箱，获得200银两", 组件<领地事件列表>("领地事件列表").领地提示.text);
    }

    [Fact]
    public void 野战_蓄力满才能用战法_用后清空()
    {
        攻打流寇(100, 100);
        点("野战 枪阵");
        Assert.Equal(("枪阵", 0f), (战场.玩家战法.text, 蓄力条.进度));
        Assert.InRange(敌军.士兵数, 100 - 70, 100 - 30);
        int 敌军数 = 敌军.士兵数;
        // With the bar empty, 冲锋 changes nothing; a one-second frame then refills the bar for 远射.
        点("野战 冲锋");
        Assert.Equal(("枪阵", 敌军数), (战场.玩家战法.text, 敌军.士兵数));
        宿主.帧(1f);
        点("野战 远射");
        Assert.Equal("远射", 战场.玩家战法.text);
        Assert.True(敌军.士兵数 < 敌军数);
    }

    [Fact]
    public void 野战_战法克制循环_整除后乘倍数()
    {
        攻打流寇(100, 11);
        for (int 我方 = 1; 我方 <= 3; 我方++)
        {
            for (int 次 = 0; 次 < 30; 次++)
            {
                // Setting the skill and calling 伤害计算 directly skips the charge bar, and 30 runs
                // cover the enemy's random choice.
                战场.玩家使用战法 = 我方;
                战场.伤害计算();
                // 枪阵克冲锋，冲锋克远射，远射克枪阵；同一战法不变。
                int 倍数 = 战场.敌军使用战法 == 我方 % 3 + 1 ? 14 : 战场.敌军使用战法 == 我方 ? 10 : 6;
                // With 11 soldiers, even damage is 55; otherwise 55 / 10 = 5 by integer division,
                // giving 70 or 30. Enemy damage is 10 times 14, 10 or 6, that is 60, 100 or 140.
                Assert.Equal(倍数 == 10 ? 55 : 55 / 10 * 倍数, 战场.玩家伤害);
                Assert.Equal(100 / 10 * (20 - 倍数), 战场.敌军伤害);
            }
        }
    }

    [Fact]
    public void 野战_战败显示结算_撤退再受一轮损失()
    {
        攻打流寇(100, 100);
        点("野战 枪阵");
        // Retreat costs one more enemy round, so the soldiers lost are its damage divided by
        // per-soldier health.
        int 士兵 = 玩家.士兵数 - 战场.敌军伤害 / 玩家.士兵血量;
        点("野战 撤退");
        Assert.Equal((2, 士兵), (宿主.当前场景, 玩家.士兵数));
        点("切换场景 进入主城");
        组件<下一回合>("下一回合").出现异人领地();
        // 1000 defenders ensure the single 枪阵 round is lost.
        事件.异人领地士兵数量 = 1000;
        点("切换场景 进入领地", "领地事件列表 出现异人领地事件操作", "野战 枪阵");
        Assert.Equal(("战斗失败", 0), (战场.结算战斗结果.text, 玩家.士兵数));
        Assert.True(战场.结算页面.activeSelf && !战场.被攻破城池结算页面.activeSelf);
    }

    [Fact]
    public void 野战_入侵不能撤退_战败城破删除存档()
    {
        组件<下一回合>("下一回合").敌军入侵();
        事件.敌军入侵数量 = 1000;
        // Ending the month starts the invasion battle; retreat is then refused, the button reads
        // 被包围 and the scene stays 3.
        点("下一回合 结束本月", "野战 枪阵", "野战 撤退");
        Assert.Equal(("被包围", 3), (战场.撤退战场按钮.text, 宿主.当前场景));
        Assert.True(战场.被攻破城池结算页面.activeSelf);
        点("野战 敌军入侵战斗失败");
        Assert.Equal((0, 0), (宿主.当前场景, PlayerPrefs.GetInt("存档")));
        // 读档 starts active in scene 0, so null here means it was hidden once no save exists.
        Assert.Null(GameObject.Find("读档"));
    }

    [Fact]
    public void 野战_蓄力条每秒回一格_血条跟随兵力()
    {
        攻打流寇(100, 100);
        点("野战 枪阵");
        // The bar is 0 after use and 0.5 after a half-second frame, and the health bars show
        // soldiers over the starting 100.
        Assert.Equal(0f, 组件<Image>("蓄力条").fillAmount);
        宿主.帧(0.5f);
        Assert.Equal(0.5f, 组件<Image>("蓄力条").fillAmount);
        Assert.Equal(玩家.士兵数 / 100f, 组件<Image>("玩家血条").fillAmount);
        Assert.Equal(敌军.士兵数 / 100f, 组件<Image>("敌军血条").fillAmount);
        Assert.True(组件<Image>("敌军血条").fillAmount < 1f);
    }

    [Theory]
    [InlineData(1, "流寇", 7, 11)]
    [InlineData(4, "山贼", 11, 15)]
    [InlineData(5, "黄巾军", 35, 45)]
    [InlineData(8, "士兵", 45, 65)]
    public void 入侵敌军数量_按城池等级分档_随年份增长(int 城池等级, string 敌军名, int 最少, int 最多)
    {
        // Each call also sets 敌军.名称, and 30 samples cover the random count.
        玩家.城池等级 = 城池等级;
        玩家.年 = 2;
        for (int 次 = 0; 次 < 30; 次++)
        {
            Assert.InRange(事件.敌军数量(), 最少, 最多);
            Assert.Equal(敌军名, 敌军.名称);
        }
    }
}
