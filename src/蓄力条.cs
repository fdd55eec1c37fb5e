using UnityEngine;
using UnityEngine.UI;

public class 蓄力条 : MonoBehaviour
{
    public Image 玩家蓄力条;
    public static float 进度;
    public static float 满值;

    // Start is called before the first frame update
    void Start()
    {
        // Progress starts full so the first tactic can be used at once; it then refills at one
        // unit per second.
        满值 = 1;
        进度 = 满值;

        玩家蓄力条 = GetComponent<Image>();
        玩家蓄力条.fillAmount = 进度 / 满值;
    }

    // Update is called once per frame
    void Update()
    {
        // Progress is capped only by this check, so one frame can overshoot the full value
        // slightly; tactics compare with >= for that reason.
        if (进度 < 满值)
        {
            进度 += Time.deltaTime;
        }

        玩家蓄力条.fillAmount = 进度 / 满值;
    }
}
