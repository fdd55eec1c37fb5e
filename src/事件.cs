/*
 * Generates the encounters rolled each month, with one set of static fields per kind: description,
 * reward and result text, force size, event type and ID, and resource rewards. Each generator
 * overwrites only its own kind's fields, so just the latest roll of each kind is kept. Force sizes
 * scale with 玩家's city level and year, or with the player's soldiers for 异人领地, and rewards scale
 * with the force size. Integer Random.Range excludes its upper bound throughout.
 */
using UnityEngine;

public class 事件 : MonoBehaviour
{
    public static string 敌军入侵描述;
    public static string 敌军入侵事件结果;
    public static int 敌军入侵数量;
    public static int 敌军入侵事件类型;
    public static int 敌军入侵奖励人口;
    public static int 敌军入侵事件ID;
    public static int 敌军入侵事件完成状态;

    public static string 流寇描述;
    public static string 流寇奖励;
    public static string 流寇事件结果;
    public static int 流寇数量;
    public static int 流寇事件类型;
    public static int 流寇奖励人口;
    public static int 流寇事件ID;
    public static int 流寇事件完成状态;

    public static string 黄巾军描述;
    public static string 黄巾军奖励;
    public static string 黄巾军事件结果;
    public static int 黄巾军数量;
    public static int 黄巾军事件类型;
    public static int 黄巾军奖励矿物;
    public static int 黄巾军事件ID;
    public static int 黄巾军事件完成状态;

    public static string 商队描述;
    public static string 商队奖励;
    public static string 商队事件结果;
    public static int 商队护卫数量;
    public static int 商队事件类型;
    public static int 商队奖励银两;
    public static int 商队事件ID;
    public static int 商队事件完成状态;

    public static string 山寨描述;
    public static string 山寨奖励;
    public static string 山寨事件结果;
    public static int 山寨山贼数量;
    public static int 山寨事件类型;
    public static int 山寨奖励人口;
    public static int 山寨奖励食物;
    public static int 山寨奖励银两;
    public static int 山寨奖励木材;
    public static int 山寨奖励矿物;
    public static int 山寨事件ID;
    public static int 山寨事件完成状态;

    public static string 异人领地描述;
    public static string 异人领地奖励;
    public static string 异人领地事件结果;
    public static int 异人领地士兵数量;
    public static int 异人领地事件类型;
    public static int 异人领地奖励人口;
    public static int 异人领地奖励食物;
    public static int 异人领地奖励银两;
    public static int 异人领地奖励木材;
    public static int 异人领地奖励矿物;
    public static int 异人领地事件ID;
    public static int 异人领地事件完成状态;

    public static string 矿脉描述;
    public static string 矿脉奖励;
    public static string 矿脉事件结果;
    public static int 可建造矿场数量;
    public static int 矿脉事件ID;
    public static int 矿脉事件完成状态;

    public static void 敌军入侵()
    {
        // The IDs per kind are: invasion 0, 流寇 1, 矿脉 2, 黄巾军 3, 商队 4, 山寨 5, 异人领地 6. Invasion is
        // type 1 and the combat encounters are type 2.
        敌军入侵事件ID = 0;
        敌军入侵描述 =string.Format("<color=#ff0000>报：即将有敌军来袭，请主公做好准备</color>");
        敌军入侵数量 = 敌军数量();
        敌军入侵事件类型 = 1;
        // For example, 12 enemies give 12/10*3 = 3, so the reward is 1 or 2 people.
        敌军入侵奖励人口 = Random.Range(1,敌军入侵数量/10*3);
        敌军入侵事件结果 = string.Format("成功抵御敌军入侵，获得了{0}人口",敌军入侵奖励人口);
    }
    /// <summary>
    /// Chooses the enemy kind by city level, setting the 敌军 stats as a side effect, then rolls a
    /// count that grows with the year. Level 1 gives 5+年 to 5+3×年; levels 2-4 give 5+3×年 to 5+5×年;
    /// levels 5-7 give 15+10×年 to 15+15×年; level 8 and up gives 15+15×年 to 15+25×年. In year 0 at
    /// level 1 the range is 5 to 5. A level below 1 matches no branch and returns 0 without
    /// touching 敌军.
    /// </summary>
    public static int 敌军数量()
    {
        int 数量=0;
        int 数量上限;
        if (玩家.城池等级 == 1)
        {
            敌军.流寇();
            数量 = 5 + 玩家.年;
            数量上限 = 6 + 玩家.年 * 3;
            数量 = Random.Range(数量, 数量上限);
        }
        else if (玩家.城池等级> 1 && 玩家.城池等级 <5)
        {
            敌军.山贼();
            数量 = 5 + 玩家.年 * 3;
            数量上限 = 6 + 玩家.年 * 5;
            数量 = Random.Range(数量, 数量上限);
        }
        else if (玩家.城池等级 > 4 && 玩家.城池等级 < 8)
        {
            敌军.黄巾军();
            数量 = 15 + 玩家.年 * 10;
            数量上限 = 16 + 玩家.年 * 15;
            数量 = Random.Range(数量, 数量上限);
        }
        else if (玩家.城池等级 > 7)
        {
            敌军.士兵();
            数量 = 15 + 玩家.年 * 15;
            数量上限 = 16 + 玩家.年 * 25;
            数量 = Random.Range(数量, 数量上限);
        }
        return 数量;
    }
    public static void 出现流寇()
    {
        流寇事件ID = 1;
        流寇描述 = string.Format("领地出现流寇");
        流寇奖励 = string.Format("击败流寇获得人口");
        // At city level 2 this gives 20 to 39 流寇, and a population reward from 1 up to below
        // count/10*3.
        流寇数量 = Random.Range(玩家.城池等级*10, 玩家.城池等级*20);
        流寇事件类型 = 2;
        流寇奖励人口 = Random.Range(1, 流寇数量 / 10 * 3);
        流寇事件结果 = string.Format("消灭流寇，获得了{0}人口", 流寇奖励人口);
    }
    public static void 出现黄巾军()
    {
        黄巾军事件ID = 3;
        黄巾军描述 = string.Format("领地出现黄巾军");
        黄巾军奖励 = string.Format("击败黄巾军获得矿物");
        黄巾军数量 = Random.Range(玩家.城池等级*5, 玩家.城池等级*10);
        黄巾军事件类型 = 2;
        黄巾军奖励矿物 = Random.Range(黄巾军数量, 黄巾军数量*2);
        黄巾军事件结果 = string.Format("消灭黄巾军，获得了{0}矿物", 黄巾军奖励矿物);
    }
    public static void 出现商队()
    {
        商队事件ID = 4;
        商队描述 = string.Format("领地出现商队");
        商队奖励 = string.Format("假扮土匪掠夺商队可获得银两");
        商队护卫数量 = Random.Range(玩家.城池等级*2, 玩家.城池等级*5);
        商队事件类型 = 2;
        // At city level 1 there are 2 to 4 guards, and the silver reward runs from 5× to just
        // under 10× the guard count.
        商队奖励银两 = Random.Range(商队护卫数量*5, 商队护卫数量*10);
        商队事件结果 = string.Format("消灭商队，获得了{0}银两", 商队奖励银两);
    }
    public static void 出现山寨()
    {
        山寨事件ID = 5;
        山寨描述 = string.Format("领地发现了土匪山寨");
        山寨奖励 = string.Format("攻打土匪山寨可获得资源");
        山寨山贼数量 = Random.Range(玩家.城池等级*5, 玩家.城池等级*15);
        山寨事件类型 = 2;
        // The bounds use integer division, so both become 0 when there are fewer than 10 bandits.
        山寨奖励人口 = Random.Range(山寨山贼数量/10, 山寨山贼数量/10*3);
        山寨奖励食物 = Random.Range(山寨山贼数量, 山寨山贼数量*3);
        山寨奖励银两 = Random.Range(山寨山贼数量, 山寨山贼数量*3);
        山寨奖励木材 = Random.Range(山寨山贼数量, 山寨山贼数量*3);
        山寨奖励矿物=Random.Range(山寨山贼数量/2,山寨山贼数量*2);
        山寨事件结果 = string.Format("消灭山寨，获得了{0}人口,{1}银两,{2}木材,{3}矿物",山寨奖励人口,山寨奖励银两,山寨奖励木材,山寨奖励矿物);
    }
    public static void 出现异人领地()
    {
        异人领地事件ID = 6;
        异人领地描述 = string.Format("领地突然出现了异人领地");
        异人领地奖励 = string.Format("那位异人领主经常说一些奇怪的话");
        // The defenders scale with the player's own soldiers: 10 soldiers give 2 to 19 defenders.
        异人领地士兵数量 = Random.Range(玩家.士兵数 / 4, 玩家.士兵数 * 2);
        异人领地事件类型 = 2;
        异人领地奖励人口 = Random.Range(异人领地士兵数量 / 10 * 5, 异人领地士兵数量 * 2);
        异人领地奖励食物 = Random.Range(异人领地士兵数量 / 10, 异人领地士兵数量 * 12);
        异人领地奖励银两 = Random.Range(异人领地士兵数量 / 10, 异人领地士兵数量 * 12);
        异人领地奖励木材 = Random.Range(异人领地士兵数量 / 10, 异人领地士兵数量 * 12);
        异人领地奖励矿物 = Random.Range(异人领地士兵数量 , 异人领地士兵数量 * 8);
        异人领地事件结果 = string.Format("消灭异人领地，获得了{0}人口,{1}银两,{2}木材,{3}矿物",异人领地奖励人口,异人领地奖励银两,异人领地奖励木材,异人领地奖励矿物);
    }
    public static void 出现矿脉()
    {
        矿脉事件ID = 2;
        矿脉描述 = string.Format("领地中发现了新矿脉");
        矿脉奖励 = string.Format("占领矿脉，增加可建造矿场数量");
        // At city level 1 the range is 1 to 1, so the event always grants exactly one new mine
        // site.
        可建造矿场数量 = Random.Range(1, 玩家.城池等级 * 2);
        矿脉事件结果 = string.Format("占领成功，可建造{0}个新矿场",可建造矿场数量);

    }

}
