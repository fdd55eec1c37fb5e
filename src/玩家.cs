/*
 * Holds the whole game state as static fields that other classes read and write directly: resource
 * stocks, calendar, city level, building levels and limits, upgrade costs, soldier stats and event
 * flags. Persistence uses PlayerPrefs, with one integer key per field named after it. 数据初始化
 * restores starting values in memory, 存储所有数据 writes and flushes them, and 读取所有数据 loads them back.
 * These three methods do not cover the same set of fields, so which ones handle a field decides
 * whether it survives a restart.
 */
using UnityEngine;

public class 玩家 {
        /*以下资源类
         */

    public static int 银两数=500;
    public static int 食物数=500;
    public static int 木材数=500;
    public static int 人口数=20;
    public static int 矿物数=100;                                 //银两，粮食，木材,人口，铜锭

    /*以下为城池类
     */
    public static int 年=0;
    public static int 月=1;                                       
    /// <summary>
    /// 城池等级 selects the enemy kind in 事件.敌军数量 and scales event sizes; 城池等级名称 maps it to a title.
    /// </summary>
    public static int 城池等级=1;                               //1---防守值，太守面板，主城，占领其它城池        

    public static int 城池升级银两消耗 = 600;
    public static int 城池升级木材消耗 = 600;
    public static int 城池升级矿物消耗 = 100;
    public static int 城池升级获得民居最大值 = 5;                 //5---50民宅，主城，增加资源收入
    public static int 城池升级获得市场最大值 = 3;
    public static int 城池升级获得农田最大值 = 3;
    public static int 城池升级获得伐木场最大值 = 3;
    public static int 民居最大等级 = 5;                              //民居，主城，增加人口
    public static int 民居当前等级 = 1;

    public static int 民居升级木材消耗 = 300;
    public static int 市场最大等级 = 3;                             //市场，主城，增加资源
    public static int 市场当前等级 = 1;

    public static int 市场升级人口消耗 = 100;
    public static int 市场升级木材消耗 = 300;
    public static int 农田最大等级 = 3;                             //农田，主城建筑，食物
    public static int 农田当前等级 = 1;

    public static int 农田升级人口消耗 = 100;
    public static int 农田升级木材消耗 = 300;
    public static int 伐木场最大等级 = 3;                           //伐木场，主城，木材
    public static int 伐木场当前等级 = 1;

    public static int 伐木场升级人口消耗 = 100;
    public static int 伐木场升级木材消耗 = 300;
    public static int 矿场最大等级 = 10;                            //矿场，领地，铜锭（解决资源问题）
    public static int 矿场当前等级 = 1;

    public static int 矿场升级人口消耗 = 100;
    public static int 矿场升级木材消耗 = 400;
    public static int 军营最大等级 = 3;                            //兵营，主城，招士兵=合并操练场，军营等级 50军营--5-100军营(1,2,3,4,5)，产微小量资源
    public static int 军营当前等级 = 1;

    public static int 军营升级木材消耗 = 600;
    public static int 学堂最大等级 = 0;                              //学堂，主城，科技和活动加成
    public static int 学堂当前等级 = 0;
    public static int 军机处最大等级 = 5;                          //军机处，主城，先是放兵，再是功能建筑
    public static int 军机处当前等级 = 1;

    public static int 箭塔最大等级 = 0;                          //箭塔，主城，战斗
    public static int 箭塔当前等级 = 0;

    public static int 箭塔升级矿物消耗 = 500;
    public static int 城墙最大等级 = 0;                          //城墙，主城，战斗
    public static int 城墙当前等级 = 0;

    public static int 城墙升级矿物消耗 = 500;                   //主城建筑

    public static string 士兵名称 = "士兵";                     //角色属性，战斗有用
    public static int 士兵数 = 10;
    public static int 士兵攻击 = 6;
    public static int 士兵防御 = 2;

    public static int 士兵血量 = 20;
    /// <summary>
    /// Each event flag is set to 1 when its event is rolled. The flags are saved and loaded along
    /// with the rest of the state.
    /// </summary>
    public static int 敌军入侵 = 0;                                 //判断事件是否发生，以及判断事件
    public static int 出现流寇 = 0;
    public static int 出现矿脉 = 0;

    public static int 出现黄巾军 = 0;
    public static int 出现商队 = 0;
    public static int 出现山寨 = 0;
    public static int 出现异人领地 = 0;
    /// <summary>
    /// This flag is 1 once a save exists. 开始新游戏.存档 sets it and 删除存档 clears it.
    /// </summary>
    public static int 存档 = 0;
    public static int 天命赏赐村长 = 0;
    public static int 村长搜索领地 = 0;

    /// <summary>
    /// Matches on the decimal text of the level. Values 1 to 12 each map to a title and any other
    /// value returns null, so callers must allow for null.
    /// </summary>
    public static string 城池等级名称(int 城池等级)
    {
        string 城池名称;
        switch (城池等级.ToString())
        {
            case "1":
            城池名称 = "村庄";
            break;
            case "2":
            城池名称 = "中型村庄";
            break;
            case "3":
            城池名称 = "大型村庄";
            break;
            case "4":
            城池名称 = "一级城镇";
            break;
            case "5":
            城池名称 = "二级城镇";
            break;
            case "6":
            城池名称 = "三级城镇";
            break;
            case "7":
            城池名称 = "四级城镇";
            break;
            case "8":
            城池名称 = "小型城池";
            break;
            case "9":
            城池名称 = "中型城池";
            break;
            case "10":
            城池名称 = "大型城池";
            break;
            case "11":
            城池名称 = "巨型城池";
            break;
            case "12":
            城池名称 = "未开放";
            break;
			default:
			城池名称=null;
			break;
        }
         return 城池名称;
    }
    /// <summary>
    /// Removes every PlayerPrefs key, including the two 村长 values, but resets only the in-memory 存档
    /// flag. The other statics keep their values until 数据初始化 runs.
    /// </summary>
    public static void 删除存档()
    {
        存档 = 0;
        PlayerPrefs.DeleteAll();
    }
    /// <summary>
    /// Some starting values here differ from the field initializers: 市场最大等级 is 3 on first load but
    /// 5 after this reset, and 军机处 goes from 5/1 to 0/0. Event flags, upgrade costs and soldier
    /// attack, defence and health are not reset here.
    /// </summary>
    public static void 数据初始化()
    {
        年 = 0;
        月 = 1;
        城池等级 = 1;
        银两数 = 500;
        食物数 = 500;
        木材数 = 500;
        矿物数 = 100;
        人口数 = 20;
        民居最大等级 = 5;         //5---50民宅，主城，增加资源收入
        民居当前等级 = 1;
        市场最大等级 = 5;          //5---50商铺，主城，增加收入，招数食人
        市场当前等级 = 1;
        农田最大等级 = 5;          //5---50农地，主城，资源食物，招数人口
        农田当前等级 = 1;
        伐木场最大等级 = 5;
        伐木场当前等级 = 1;
        矿场最大等级 = 5;
        矿场当前等级 = 1;
        军营最大等级 = 5;         //兵营，主城，增加资源
        军营当前等级 = 1;
        学堂最大等级 = 0;        //学堂，主城，科技和活动加成
        学堂当前等级 = 0;
        军机处最大等级 = 0;     //军机处，主城，基础科技树
        军机处当前等级 = 0;

        箭塔最大等级 = 0;     //箭塔，主城，战斗防御
        箭塔当前等级 = 0;
        城墙最大等级 = 0;
        城墙当前等级 = 0;

        士兵数 = 10;
        天命赏赐村长 = 0;
        村长搜索领地 = 0;
        
    }
    /// <summary>
    /// Ends with PlayerPrefs.Save, so the values are written to disk right away rather than at
    /// application quit. 学堂, 军机处 and the two 村长 values are not written by this method.
    /// </summary>
    public static void 存储所有数据()
    {
        PlayerPrefs.SetInt("存档", 存档);
        PlayerPrefs.SetInt("年", 年);
        PlayerPrefs.SetInt("月", 月);
        PlayerPrefs.SetInt("城池等级",城池等级);
        PlayerPrefs.SetInt("银两数", 银两数);
        PlayerPrefs.SetInt("食物数", 食物数);
        PlayerPrefs.SetInt("木材数", 木材数);
        PlayerPrefs.SetInt("人口数", 人口数);
        PlayerPrefs.SetInt("矿物数", 矿物数);

        PlayerPrefs.SetInt("民居最大等级", 民居最大等级);
        PlayerPrefs.SetInt("民居当前等级", 民居当前等级);
        PlayerPrefs.SetInt("市场最大等级", 市场最大等级);
        PlayerPrefs.SetInt("市场当前等级", 市场当前等级);
        PlayerPrefs.SetInt("军营最大等级", 军营最大等级);
        PlayerPrefs.SetInt("军营当前等级", 军营当前等级);
        PlayerPrefs.SetInt("箭塔最大等级", 箭塔最大等级);
        PlayerPrefs.SetInt("箭塔当前等级", 箭塔当前等级);
        PlayerPrefs.SetInt("城墙最大等级", 城墙最大等级);
        PlayerPrefs.SetInt("城墙当前等级", 城墙当前等级);
        PlayerPrefs.SetInt("农田最大等级", 农田最大等级);
        PlayerPrefs.SetInt("农田当前等级", 农田当前等级);
        PlayerPrefs.SetInt("伐木场最大等级", 伐木场最大等级);
        PlayerPrefs.SetInt("伐木场当前等级", 伐木场当前等级);
        PlayerPrefs.SetInt("矿场最大等级", 矿场最大等级);
        PlayerPrefs.SetInt("矿场当前等级", 矿场当前等级);

        PlayerPrefs.SetInt("士兵数", 士兵数);
        PlayerPrefs.SetInt("敌军入侵", 敌军入侵);
        PlayerPrefs.SetInt("出现流寇", 出现流寇);
        PlayerPrefs.SetInt("出现矿脉", 出现矿脉);
        PlayerPrefs.SetInt("出现黄巾军", 出现黄巾军);
        PlayerPrefs.SetInt("出现商队", 出现商队);
        PlayerPrefs.SetInt("出现山寨", 出现山寨);
        PlayerPrefs.SetInt("出现异人领地", 出现异人领地);

        PlayerPrefs.Save();                                                     //保存
    }
    /// <summary>
    /// Writes the two 村长 values without calling Save. They reach disk at the next PlayerPrefs.Save,
    /// such as the one in 存储所有数据, or when the application quits.
    /// </summary>
    public static void 存彩蛋()
    {
        PlayerPrefs.SetInt("天命赏赐村长", 天命赏赐村长);
        PlayerPrefs.SetInt("村长搜索领地", 村长搜索领地);
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so reading with no save sets every field
    /// here to 0, including 城池等级 and 月. 学堂 and 军机处 levels are not read and keep their in-memory
    /// values.
    /// </summary>
    public static void 读取所有数据()
    {
        存档 = PlayerPrefs.GetInt("存档");
        年 = PlayerPrefs.GetInt("年");
        月 = PlayerPrefs.GetInt("月");
        城池等级 = PlayerPrefs.GetInt("城池等级");
        银两数 = PlayerPrefs.GetInt("银两数");
        食物数 = PlayerPrefs.GetInt("食物数");
        木材数 = PlayerPrefs.GetInt("木材数");
        人口数 = PlayerPrefs.GetInt("人口数");
        矿物数 = PlayerPrefs.GetInt("矿物数");

        民居最大等级 = PlayerPrefs.GetInt("民居最大等级");         //5---50民宅，主城，增加资源收入
        民居当前等级 = PlayerPrefs.GetInt("民居当前等级");
        市场最大等级 = PlayerPrefs.GetInt("市场最大等级");          //5---50商铺，主城，增加收入，招数食人
        市场当前等级 = PlayerPrefs.GetInt("市场当前等级");

        军营最大等级 = PlayerPrefs.GetInt("军营最大等级");       //兵营，主城，增加资源
        军营当前等级 = PlayerPrefs.GetInt("军营当前等级");
        箭塔最大等级 = PlayerPrefs.GetInt("箭塔最大等级");     //箭塔，主城，战斗防御
        箭塔当前等级 = PlayerPrefs.GetInt("箭塔当前等级");

        城墙最大等级 = PlayerPrefs.GetInt("城墙最大等级");
        城墙当前等级 = PlayerPrefs.GetInt("城墙当前等级");
        农田最大等级 = PlayerPrefs.GetInt("农田最大等级");          //5---50农地，主城，资源食物，招数人口
        农田当前等级 = PlayerPrefs.GetInt("农田当前等级");
        伐木场最大等级 = PlayerPrefs.GetInt("伐木场最大等级");
        伐木场当前等级 = PlayerPrefs.GetInt("伐木场当前等级");
        矿场最大等级 = PlayerPrefs.GetInt("矿场最大等级");
        矿场当前等级 = PlayerPrefs.GetInt("矿场当前等级");

        士兵数 = PlayerPrefs.GetInt("士兵数");
        敌军入侵 = PlayerPrefs.GetInt("敌军入侵");
        出现流寇 = PlayerPrefs.GetInt("出现流寇");
        出现矿脉 = PlayerPrefs.GetInt("出现矿脉");
        出现黄巾军 = PlayerPrefs.GetInt("出现黄巾军");
        出现商队 = PlayerPrefs.GetInt("出现商队");
        出现山寨 = PlayerPrefs.GetInt("出现山寨");
        出现异人领地 = PlayerPrefs.GetInt("出现异人领地");

        天命赏赐村长 = PlayerPrefs.GetInt("天命赏赐村长");
        村长搜索领地 = PlayerPrefs.GetInt("村长搜索领地");
    }
    /// <summary>
    /// Reads only the save flag, which is 0 when no save exists, so callers can check for a save
    /// without loading everything else.
    /// </summary>
    public static void 读存档状态()
    {
        存档 = PlayerPrefs.GetInt("存档");
    }
}
