/*
 * On start, shows this object only when the stored save flag is 1 and hides it at 0; 读取存档 loads
 * the whole save into 玩家.
 */
using UnityEngine;

public class 读档 : MonoBehaviour
{
    private void Start()
    {
        
        玩家.读存档状态();
        if (玩家.存档 == 0)
        {
            gameObject.SetActive(false);
        }
        if (玩家.存档 == 1)
        {
            gameObject.SetActive(true);
        }
    }
    public void 读取存档()
    {
        玩家.读取所有数据();                        //读取主城存档，按需更新
    }
}
