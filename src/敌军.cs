/*
 * Holds the static stats of the current enemy. Each preset overwrites the name, attack, defence
 * and health, but leaves 敌军类型 and 士兵数 alone. The battle flow sets 士兵数 from the event count.
 */
using UnityEngine;
using UnityEngine.UI;
public class 敌军 : MonoBehaviour
{
    public static string 名称;
    public static int 攻击;
    public static int 防御;
    public static int 血量;
    public static int 敌军类型;                      //1远程，2近战，3骑兵
    public static int 士兵数;
    public static void 流寇()
    {
        名称 = "流寇";
        攻击 = 3;
        防御 = 1;
        血量 = 10;
    }
    public static void 黄巾军()
    {
        名称 = "黄巾军";
        攻击 = 4;
        防御 = 2;
        血量 = 20;
    }
    public static void 护卫()
    {
        名称 = "护卫";
        攻击 = 8;
        防御 = 2;
        血量 = 20;
    }
    public static void 山贼()
    {
        名称 = "山贼";
        攻击 = 6;
        防御 = 1;
        血量 = 15;
    }
    public static void 士兵()
    {
        名称 = "士兵";
        攻击 = 6;
        防御 = 2;
        血量 = 20;
    }
}
