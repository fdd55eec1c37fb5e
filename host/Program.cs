// 宿主：在控制台里扮演 Unity 引擎的角色。按场景表建物体、接字段，调 Start 与 Update，帧末载入
// LoadScene 要的场景，把每行输入的“对象名 方法名”当作按钮点击转给脚本，再把屏幕打印出来。
// 它不含游戏规则，规则都在 src/。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Scene 0 is loaded and shown before any input is read.
宿主.载入场景(0);
Console.Write(宿主.屏幕());
var 计时 = Stopwatch.StartNew();
string 行;
// ReadLine returns null at end of input, which ends the loop and reaches the save.
while ((行 = Console.ReadLine()) != null)
{
    // 两行之间过去的真实时间先走一帧，点击再走一帧。
    宿主.帧((float)计时.Elapsed.TotalSeconds);
    // The next frame's seconds thus cover the wait for input and the click frame.
    计时.Restart();
    // A blank line advances time but clicks nothing, and click frames pass zero seconds.
    if (行.Trim() != "")
    {
        宿主.帧(0, 行);
    }
    Console.Write(宿主.屏幕());
}
// 引擎退出时保存。
PlayerPrefs.Save();

public static class 宿主
{
    // 场景表：编号 → 物体（名称，起初是否启用，组件）。
    private static readonly Dictionary<int, (string 名称, bool 启用, Type[] 组件)[]> 场景表 = new Dictionary<int, (string, bool, Type[])[]>
    {
        // Only keys 0, 1, 2, 3 and 5 exist, and any other number makes 载入场景 throw
        // KeyNotFoundException. Listed order is the order of creation, Start and Update, and it
        // decides which component a click reaches first.
        [0] = new[]
        {
            ("开始新游戏", false, new[] { typeof(开始新游戏) }),
            ("读档", true, new[] { typeof(读档) }),
            ("切换场景", true, new[] { typeof(切换场景) }),
        },
        [1] = new[]
        {
            ("建筑类", true, new[] { typeof(主城数据) }),
            ("下一回合", true, new[] { typeof(下一回合) }),
            ("主公府", false, new[] { typeof(主公府), typeof(对话框) }),
            ("民居内容", false, new[] { typeof(民居), typeof(民居操作), typeof(对话框) }),
            ("市场内容", false, new[] { typeof(市场), typeof(市场操作), typeof(对话框) }),
            ("农田内容", false, new[] { typeof(农田), typeof(农田操作), typeof(对话框) }),
            ("伐木场内容", false, new[] { typeof(伐木场), typeof(伐木场操作), typeof(对话框) }),
            ("矿场内容", false, new[] { typeof(矿场), typeof(矿场操作), typeof(对话框) }),
            ("军营内容", false, new[] { typeof(军营), typeof(军营操作), typeof(对话框) }),
            ("箭塔内容", false, new[] { typeof(箭塔), typeof(箭塔操作), typeof(对话框) }),
            ("城墙内容", false, new[] { typeof(城墙), typeof(城墙操作), typeof(对话框) }),
            ("测试资源", true, new[] { typeof(测试资源) }),
            ("切换场景", true, new[] { typeof(切换场景) }),
        },
        [2] = new[]
        {
            ("领地事件列表", true, new[] { typeof(领地事件列表) }),
            ("切换场景", true, new[] { typeof(切换场景) }),
        },
        [3] = new[]
        {
            ("野战", true, new[] { typeof(野战) }),
            ("蓄力条", true, new[] { typeof(Image), typeof(蓄力条) }),
            ("玩家血条", true, new[] { typeof(Image), typeof(玩家血条) }),
            ("敌军血条", true, new[] { typeof(Image), typeof(敌军血条) }),
        },
        [5] = new (string, bool, Type[])[0],
    };

    /// <summary>
    /// DeclaredOnly skips inherited fields such as gameObject, so only the script's own public
    /// fields are wired and printed.
    /// </summary>
    private const BindingFlags 字段范围 = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
    // Start 与 Update 可以是私有的。
    private const BindingFlags 消息范围 = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static int 当前场景;
    // 场景的物体，和为 GameObject 字段另建的物体。
    private static readonly List<GameObject> 物体 = new List<GameObject>();
    /// <summary>
    /// These are kept apart from 物体, so they get no Start, Update, click or screen entry of their
    /// own, yet they are destroyed on the next load.
    /// </summary>
    private static readonly List<GameObject> 字段物体 = new List<GameObject>();
    /// <summary>
    /// Components whose Start has run; it is emptied on each load.
    /// </summary>
    private static readonly HashSet<MonoBehaviour> 已启动 = new HashSet<MonoBehaviour>();

    public static void 载入场景(int 编号)
    {
        物体.Concat(字段物体).ToList().ForEach(GameObject.Destroy);
        物体.Clear();
        字段物体.Clear();
        已启动.Clear();
        当前场景 = 编号;
        foreach (var (名称, 启用, 组件类型) in 场景表[编号])
        {
            var 新物体 = new GameObject(名称);
            新物体.SetActive(启用);
            物体.Add(新物体);
            foreach (var 类型 in 组件类型)
            {
                // Fields are wired right after AddComponent, before any Start runs.
                接字段(新物体.AddComponent(类型));
            }
        }
        // A scene loaded at frame end is started before that frame returns, and its first Update
        // comes in the next frame.
        启动();
    }

    // 每个 Text 字段各得一个 Text，每个 GameObject 字段各得一个起初隐藏的物体。
    private static void 接字段(MonoBehaviour 组件)
    {
        foreach (var 字段 in 组件.GetType().GetFields(字段范围))
        {
            if (字段.FieldType == typeof(Text))
            {
                // Made outside AddComponent, this Text has a null gameObject.
                字段.SetValue(组件, new Text());
            }
            else if (字段.FieldType == typeof(GameObject))
            {
                var 新物体 = new GameObject(字段.Name);
                新物体.SetActive(false);
                字段物体.Add(新物体);
                字段.SetValue(组件, 新物体);
            }
        }
    }

    private static List<MonoBehaviour> 启用的组件()
    {
        return 物体.Where(项 => 项.activeSelf).SelectMany(项 => 项.GetComponents<MonoBehaviour>()).ToList();
    }

    // 物体初次启用时，按创建顺序各调一次 Start。
    private static void 启动()
    {
        // Add is true only the first time, so each component starts once, even if its object is
        // disabled and enabled again.
        foreach (var 组件 in 启用的组件().Where(已启动.Add))
        {
            运行(组件.GetType().GetMethod("Start", 消息范围), 组件);
        }
    }

    /// <summary>
    /// 一帧：先处理点击，再启动新启用的组件，调 Update，最后载入 LoadScene 要的场景。
    /// </summary>
    public static void 帧(float 秒数, string 点击 = null)
    {
        Time.deltaTime = 秒数;
        if (点击 != null)
        {
            // The click comes before 启动, so an object the click enables is started and updated in
            // this same frame.
            点击按钮(点击);
        }
        启动();
        // The list is taken once, so objects enabled during Update wait for the next frame.
        foreach (var 组件 in 启用的组件())
        {
            运行(组件.GetType().GetMethod("Update", 消息范围), 组件);
        }
        // Each LoadScene overwrites the number, so the frame's last call wins.
        if (SceneManager.待载入场景 >= 0)
        {
            int 编号 = SceneManager.待载入场景;
            // It is reset first, so a LoadScene from the new scene's Start waits for the next
            // frame.
            SceneManager.待载入场景 = -1;
            载入场景(编号);
        }
    }

    // 像按钮一样：在该名物体（启用与否）上找第一个有此公有方法的组件并调用。
    private static void 点击按钮(string 行)
    {
        var 词 = 行.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Scene objects match by name whether they are active or not, and field objects are never
        // searched.
        var 目标 = 物体.Find(项 => 项.name == 词[0]);
        // A line of other than two words matches nothing and gets the no-method message. Plain
        // GetMethod finds public methods only.
        var 组件 = 目标?.GetComponents<MonoBehaviour>().FirstOrDefault(项 => 词.Length == 2 && 项.GetType().GetMethod(词[1]) != null);
        if (组件 == null)
        {
            Console.WriteLine(目标 == null ? $"没有物体：{词[0]}" : $"{词[0]} 上没有方法：{string.Join(" ", 词.Skip(1))}");
            return;
        }
        运行(组件.GetType().GetMethod(词[1]), 组件);
    }

    // 脚本抛出的异常照引擎的做法打印出来，然后继续。
    private static void 运行(MethodInfo 方法, MonoBehaviour 组件)
    {
        try
        {
            方法?.Invoke(组件, null);
        }
        catch (TargetInvocationException 异常)
        {
            // Only exceptions thrown inside the script arrive wrapped this way, and the frame goes
            // on with the next component.
            Console.WriteLine($"{异常.InnerException.GetType().Name}：{异常.InnerException.Message}");
        }
    }

    public static string 屏幕()
    {
        var 文 = new StringBuilder($"== 场景 {当前场景}\n");
        foreach (var 项 in 物体.Where(项 => 项.activeSelf))
        {
            文.AppendLine($"[{项.name}]");
            foreach (var 组件 in 项.GetComponents<MonoBehaviour>())
            {
                if (组件 is Image 图像)
                {
                    // For example, 0.5 prints as 0.50.
                    文.AppendLine($"  fillAmount：{图像.fillAmount:0.00}");
                }
                foreach (var 字段 in 组件.GetType().GetFields(字段范围))
                {
                    var 值 = 字段.GetValue(组件);
                    if (值 is Text 文本 && !string.IsNullOrEmpty(文本.text))
                    {
                        // Empty texts are skipped, and further lines of a multi-line text are
                        // indented.
                        文.AppendLine($"  {字段.Name}：{文本.text.Replace("\n", "\n    ")}");
                    }
                    else if (值 is GameObject 子物体)
                    {
                        文.AppendLine($"  {字段.Name}：{(子物体.activeSelf ? "显示" : "隐藏")}");
                    }
                }
            }
        }
        return 文.ToString();
    }
}
