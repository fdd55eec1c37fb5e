/*
 * Shows or hides its own GameObject; closing also makes 建筑类's 主城数据 reload player data.
 */
using UnityEngine;
using UnityEngine.UI;
public class 对话框 : MonoBehaviour
{

    public void 打开对话框()
    {
        gameObject.SetActive(true);
    }
    public void 关闭对话框()
    {
        gameObject.SetActive(false);
        GameObject.Find("建筑类").GetComponent<主城数据>().获取玩家数据();
    }
}
