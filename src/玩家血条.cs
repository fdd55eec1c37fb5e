using UnityEngine;
using UnityEngine.UI;

public class 玩家血条 : MonoBehaviour
{
    public Image 玩家血条图像;

    // Start is called before the first frame update
    void Start()
    {
        玩家血条图像 = GetComponent<Image>();
        // Fill is current soldiers over the count captured when the battle started, so it only
        // falls during a fight.
        玩家血条图像.fillAmount = 玩家.士兵数 / (float)野战.玩家最大兵力;
    }

    // Update is called once per frame
    void Update()
    {
        玩家血条图像.fillAmount = 玩家.士兵数 / (float)野战.玩家最大兵力;
    }
}
