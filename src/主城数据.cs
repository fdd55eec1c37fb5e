/*
 * Fills the main-scene display from the static 玩家 state: resource totals, the year-month date,
 * each building's level label, and whether the two unlockable buildings are shown. Start refreshes
 * all of these and then shows the new-player message if the static 新玩家 flag is set. 获取玩家数据 can be
 * called again to redraw after the state changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class 主城数据 : MonoBehaviour
{
    public Text 玩家银两数;
    public Text 玩家食物数;
    public Text 玩家木材数;
    public Text 玩家矿物数;
    public Text 消息;//弹窗消息栏
    public Text 日期;
    //新手引导
    public static bool 新玩家;

    public Text 主城当前等级;
    public Text 民居当前等级;
    public Text 市场当前等级;
    public Text 军营当前等级;
    public Text 学堂当前等级;
    public Text 军机处当前等级;
    public Text 箭塔当前等级;
    public Text 城墙当前等级;
    public Text 农田当前等级;
    public Text 伐木场当前等级;
    public Text 矿场当前等级;
    //隐藏可破坏建筑
    public GameObject 学堂;
    public GameObject 军机处;
    //时间
    private float 时间;
    // Start is called before the first frame update
    void Start()
    {
        获取玩家数据();
        新玩家指引();
    }

    //获取受时间影响的数据
    public void 获取玩家数据()
    {
        资源和日期数据();
        建筑等级();
        隐藏建筑();
    }

    //新玩家指引
    public void 新玩家指引()
    {
        // When the flag is false the message text is left as it is.
        if (新玩家 == true) 
        {
            消息.text = "老村长: \n村子以后就交给你了，大家每月生产的物资会运回村里，小心流寇入侵村庄，不要招惹土匪。";
        }
    }
    //获取资源和游戏时间数据
    public void 资源和日期数据()
    {
        //资源数据
        玩家银两数.text = string.Format("银两：{0}", 玩家.银两数);
        玩家食物数.text = string.Format("食物：{0}", 玩家.食物数);
        玩家木材数.text = string.Format("木材：{0}", 玩家.木材数);
        玩家矿物数.text = string.Format("矿物：{0}", 玩家.矿物数);
        //游戏日期
        日期.text = 玩家.年 + "年" + 玩家.月 + "月";
    }

    //获取主场景中建筑当前等级数据
    public void 建筑等级()
    {
        //建筑等级
        主城当前等级.text = 玩家.城池等级名称(玩家.城池等级);
        民居当前等级.text = "LV" + 玩家.民居当前等级;
        市场当前等级.text = "LV" + 玩家.市场当前等级;
        军营当前等级.text = "LV" + 玩家.军营当前等级;
        学堂当前等级.text = "LV" + 玩家.学堂当前等级;
        军机处当前等级.text = "LV" + 玩家.军机处当前等级;
        箭塔当前等级.text = "LV" + 玩家.箭塔当前等级;
        城墙当前等级.text = "LV" + 玩家.城墙当前等级;
        农田当前等级.text = "LV" + 玩家.农田当前等级;
        伐木场当前等级.text = "LV" + 玩家.伐木场当前等级;
        矿场当前等级.text = "LV" + 玩家.矿场当前等级;

    }

    //主城等级达成后，解锁新的建造种类
    public void 隐藏建筑()
    {
        // Only activates them; below level 4 their active state is left unchanged rather than
        // hidden.
        if (玩家.城池等级 >= 4)
        {
            学堂.SetActive(true);
            军机处.SetActive(true);
        }
    }



}
