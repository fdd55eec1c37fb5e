/*
 * Each test starts a fresh game: saves are deleted, the invasion is cleared, scene 0 is loaded and
 * the new-game click is sent. Parallel runs are off because host and game state is static.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 每个测试从新游戏开始：无存档时在首页点“开始新游戏”，进入主城。点击都经宿主的场景表与分派。
/// </summary>
public abstract class 测试基类
{
    protected 测试基类()
    {
        玩家.删除存档();
        玩家.敌军入侵 = 0;
        宿主.载入场景(0);
        点("开始新游戏 打开新游戏提示对话框");
    }

    protected static void 点(params string[] 行)
    {
        foreach (var 项 in 行)
        {
            宿主.帧(0, 项);
        }
    }

    protected static T 组件<T>(string 名称)
    {
        // A hidden or absent object makes Find return null, so this line throws.
        return GameObject.Find(名称).GetComponent<T>();
    }

    protected static 主城数据 主城 => 组件<主城数据>("建筑类");

    // 经领地攻打流寇，进入野战。
    protected static void 攻打流寇(int 敌军数, int 我军数)
    {
        组件<下一回合>("下一回合").出现流寇();
        事件.流寇数量 = 敌军数;
        玩家.士兵数 = 我军数;
        点("切换场景 进入领地", "领地事件列表 出现流寇事件操作");
    }
}
