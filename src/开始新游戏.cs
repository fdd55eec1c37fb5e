/*
 * With no save, this wipes PlayerPrefs, resets 玩家, writes a fresh save and loads scene 1 directly.
 * Otherwise it shows this object as a confirmation dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 开始新游戏 : MonoBehaviour
{
    public static void 存档()
    {
        玩家.删除存档();
        玩家.数据初始化();
        玩家.存档 = 1;
        玩家.存储所有数据();
    }
    public void 打开新游戏提示对话框()
    {
        if (玩家.存档 == 0)
        {
            存档();
            主城数据.新玩家 = true;
            SceneManager.LoadScene(1);
            return;
        }
        gameObject.SetActive(true);  
    }
    public void 关闭新游戏提示对话框()
    {
        gameObject.SetActive(false);
    }
}
