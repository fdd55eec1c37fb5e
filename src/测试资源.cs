/*
 * Adds 100000 each to silver, wood, food and ore.
 */
using UnityEngine;

public class 测试资源 : MonoBehaviour
{
    public void 加资源()
    {
        玩家.银两数 += 100000;
        玩家.木材数 += 100000;
        玩家.食物数 += 100000;
        玩家.矿物数 += 100000;
    }
}
