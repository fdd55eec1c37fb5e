using UnityEngine;
using Xunit;

public class 主城测试 : 测试基类
{
    [Fact]
    public void 新游戏_无存档时立即开始并写下存档()
    {
        Assert.Equal(1, 宿主.当前场景);
        Assert.Equal(1, PlayerPrefs.GetInt("存档"));
        Assert.Equal("0年1月", 主城.日期.text);
        Assert.StartsWith("老村长", 主城.消息.text);
    }

    [Fact]
    public void 新游戏_有存档时先提示_取消保留存档_确认从头开始()
    {
        点("下一回合 结束本月", "切换场景 进入首页", "开始新游戏 打开新游戏提示对话框");
        Assert.Equal(0, 宿主.当前场景);
        Assert.NotNull(GameObject.Find("开始新游戏"));
        点("开始新游戏 关闭新游戏提示对话框");
        Assert.Null(GameObject.Find("开始新游戏"));
        Assert.Equal(2, PlayerPrefs.GetInt("月"));
        点("开始新游戏 打开新游戏提示对话框", "开始新游戏 存档", "切换场景 进入主城");
        Assert.Equal("0年1月", 主城.日期.text);
        Assert.Equal(1, PlayerPrefs.GetInt("月"));
    }

    [Fact]
    public void 读档_有存档才显示_读回存下的值()
    {
        玩家.出现商队 = 1;
        点("民居内容 打开对话框", "民居内容 升级", "下一回合 结束本月");
        int 银两 = 玩家.银两数;
        玩家.数据初始化();
        玩家.出现商队 = 0;
        点("切换场景 进入首页");
        Assert.NotNull(GameObject.Find("读档"));
        点("读档 读取存档", "切换场景 进入主城");
        Assert.Equal("0年2月", 主城.日期.text);
        Assert.Equal("LV2", 主城.民居当前等级.text);
        Assert.Equal((银两, 1), (玩家.银两数, 玩家.出现商队));
        玩家.删除存档();
        点("切换场景 进入首页");
        Assert.Null(GameObject.Find("读档"));
    }

    [Fact]
    public void 主城_显示资源日期城名与等级_四级起显示学堂与军机处()
    {
        Assert.Equal(("银两：500", "矿物：100", "村庄", "LV1"), (主城.玩家银两数.text, 主城.玩家矿物数.text, 主城.主城当前等级.text, 主城.民居当前等级.text));
        玩家.城池等级 = 3;
        点("切换场景 进入主城");
        Assert.False(主城.学堂.activeSelf || 主城.军机处.activeSelf);
        玩家.城池等级 = 4;
        点("切换场景 进入主城");
        Assert.Equal("一级城镇", 主城.主城当前等级.text);
        Assert.True(主城.学堂.activeSelf && 主城.军机处.activeSelf);
    }

    [Fact]
    public void 月末_结算资源_报收入_存档()
    {
        点("下一回合 结束本月");
        Assert.Equal((22, 492, 493, 512, 108), (玩家.人口数, 玩家.银两数, 玩家.食物数, 玩家.木材数, 玩家.矿物数));
        Assert.StartsWith("0年2月\n资源收入：2人口，-8银两，-7食物，12木材，8矿物", 主城.消息.text);
        Assert.Equal(("0年2月", 492), (主城.日期.text, PlayerPrefs.GetInt("银两数")));
        玩家.月 = 12;
        玩家.敌军入侵 = 0;
        点("下一回合 结束本月");
        Assert.Equal("1年1月", 主城.日期.text);
        玩家.出现流寇 = 0;
        for (int 次 = 0; 次 < 20 && 玩家.出现流寇 == 0; 次++)
        {
            玩家.敌军入侵 = 0;
            点("下一回合 结束本月");
        }
        Assert.Contains("报：领地出现流寇", 主城.消息.text);
    }

    [Fact]
    public void 月末_存量在零处截住_短缺时增长减半并警告()
    {
        玩家.银两数 = 0;
        玩家.食物数 = 0;
        玩家.民居当前等级 = 5;
        点("下一回合 结束本月");
        Assert.Equal((23, 0, 0, 506, 103), (玩家.人口数, 玩家.银两数, 玩家.食物数, 玩家.木材数, 玩家.矿物数));
        Assert.Contains("食物不足，居民减少", 主城.消息.text);
        Assert.Contains("银两不足，木材与矿物减少", 主城.消息.text);
    }

    [Fact]
    public void 月末_农田只在七月收获()
    {
        玩家.月 = 6;
        点("下一回合 结束本月");
        Assert.Equal(500 + 204 - 7, 玩家.食物数);
        点("下一回合 结束本月");
        Assert.Equal(697 - 7, 玩家.食物数);
    }

    [Fact]
    public void 月末_敌军入侵先报_下月开战_胜则得人口()
    {
        组件<下一回合>("下一回合").敌军入侵();
        Assert.Contains("即将有敌军来袭", 主城.消息.text);
        Assert.Equal(1, 宿主.当前场景);
        事件.敌军入侵数量 = 1;
        点("下一回合 结束本月");
        Assert.Equal((3, 0, 1, 2), (宿主.当前场景, 野战.事件ID, 敌军.士兵数, PlayerPrefs.GetInt("月")));
        int 人口 = 玩家.人口数;
        点("野战 枪阵");
        Assert.Equal(人口 + 事件.敌军入侵奖励人口, 玩家.人口数);
        点("野战 离开");
        Assert.Equal(1, 宿主.当前场景);
    }

    [Fact]
    public void 主公府_显示下一级与成本收入_扩建或资源不足或到上限()
    {
        点("主公府 打开对话框", "主公府 扩建");
        var 府 = 组件<主公府>("主公府");
        Assert.Equal(("中型村庄", "扩建：1200银两、1200木材、200矿物", "银两：-8"), (府.下一级城池名称.text, 府.升级成本.text, 府.下月银两收入.text));
        Assert.Equal("资源不足", 府.提示.text);
        点("测试资源 加资源", "主公府 扩建");
        Assert.Equal(("扩建完成", 2, 10, 6), (府.提示.text, 玩家.城池等级, 玩家.民居最大等级, 玩家.市场最大等级));
        Assert.Equal(100500 - 1200, 玩家.银两数);
        玩家.城池等级 = 11;
        点("主公府 扩建");
        Assert.Equal(("已到当前等级上限，等待后续更新", 11), (府.提示.text, 玩家.城池等级));
    }

    [Theory]
    [InlineData("民居", 4 * 300)]
    [InlineData("市场", 4 * 400)]
    [InlineData("农田", 4 * 400)]
    [InlineData("伐木场", 4 * 400)]
    [InlineData("矿场", 4 * 500)]
    [InlineData("军营", 4 * 600)]
    [InlineData("箭塔", 5 * 500)]
    [InlineData("城墙", 5 * 500)]
    public void 建造_资源不足_建到上限后可建造空间不足(string 建筑, int 花费)
    {
        玩家.箭塔最大等级 = 玩家.城墙最大等级 = 5;
        玩家.木材数 = 玩家.矿物数 = 0;
        点($"{建筑}内容 打开对话框", $"{建筑}内容 升级");
        Assert.Contains("提示：资源不足", 宿主.屏幕());
        点("测试资源 加资源");
        玩家.人口数 = 1000;
        int 存量 = 玩家.木材数 + 玩家.矿物数 + 玩家.人口数;
        for (int 次 = 0; 次 < 6; 次++)
        {
            点($"{建筑}内容 升级");
        }
        Assert.Contains("5/5", 宿主.屏幕());
        Assert.Contains("提示：可建造空间不足", 宿主.屏幕());
        Assert.Equal(存量 - 花费, 玩家.木材数 + 玩家.矿物数 + 玩家.人口数);
        点($"{建筑}内容 关闭对话框");
        Assert.Contains($"{建筑}当前等级：LV5", 宿主.屏幕());
    }

    [Fact]
    public void 市场_预览收入_按交易数量买卖食物木材矿物()
    {
        点("市场内容 打开对话框");
        var 市 = 组件<市场>("市场内容");
        Assert.Equal(("每月银两增加：16", "食物：-7"), (市.每月银两增长.text, 市.下月食物收入.text));
        点("市场内容 交易数量100", "市场内容 购买食物", "市场内容 出售矿物");
        Assert.Equal((550, 600, 0), (玩家.银两数, 玩家.食物数, 玩家.矿物数));
        点("市场内容 交易数量50", "市场内容 购买木材", "市场内容 出售木材", "市场内容 购买矿物", "市场内容 出售食物");
        Assert.Equal((465, 550, 500, 50), (玩家.银两数, 玩家.食物数, 玩家.木材数, 玩家.矿物数));
        点("市场内容 交易数量1000", "市场内容 购买矿物");
        Assert.Equal(("银两不足", "交易数量：1000"), (市.提示.text, 市.交易数量.text));
        点("市场内容 出售食物");
        Assert.Equal(("资源不足", 550), (市.提示.text, 玩家.食物数));
    }

    [Fact]
    public void 军营_显示整除后的维护费_招募或上限人口矿物不足()
    {
        玩家.士兵数 = 29;
        点("军营内容 打开对话框");
        var 营 = 组件<军营>("军营内容");
        Assert.Equal("士兵消耗：6银两/月，2食物/月，2矿物/月", 营.军队维护费.text);
        点("军营内容 招募士兵");
        Assert.Equal(("招募1名士兵", 30, 19, 0), (营.提示.text, 玩家.士兵数, 玩家.人口数, 玩家.矿物数));
        点("军营内容 招募士兵");
        Assert.Equal(("矿物不足", 30), (营.提示.text, 玩家.士兵数));
        玩家.士兵数 = 400;
        点("军营内容 招募士兵");
        Assert.Equal("士兵已达上限", 营.提示.text);
        玩家.人口数 = 0;
        玩家.士兵数 = 1;
        玩家.矿物数 = 100;
        点("军营内容 招募士兵");
        Assert.Equal(("人口不足", 1), (营.提示.text, 玩家.士兵数));
    }

    [Fact]
    public void 对话框_打开时面板启动_关闭时刷新主城()
    {
        点("主公府 打开对话框");
        Assert.NotNull(组件<主公府>("主公府").升级成本.text);
        点("测试资源 加资源");
        Assert.Equal("银两：500", 主城.玩家银两数.text);
        点("主公府 关闭对话框");
        Assert.Null(GameObject.Find("主公府"));
        Assert.Equal("银两：100500", 主城.玩家银两数.text);
    }

    [Fact]
    public void 切换场景_首页主城领地与任务()
    {
        点("切换场景 进入领地");
        Assert.Equal(2, 宿主.当前场景);
        点("切换场景 进入首页");
        Assert.NotNull(GameObject.Find("读档"));
        点("切换场景 进入主城");
        Assert.NotNull(GameObject.Find("建筑类"));
        点("切换场景 进入统一常山郡任务");
        Assert.Equal((5, null), (宿主.当前场景, GameObject.Find("切换场景")));
    }

    [Fact]
    public void 测试资源_四种资源各加十万()
    {
        点("测试资源 加资源");
        Assert.Equal((100500, 100500, 100500, 100100), (玩家.银两数, 玩家.木材数, 玩家.食物数, 玩家.矿物数));
    }
}
