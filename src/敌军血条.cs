/*
 * Each frame, sets the Image fill to enemy soldiers over 野战.敌军最大兵力; for example, 30 of 60 gives
 * 0.5.
 */
using UnityEngine;
using UnityEngine.UI;
public class 敌军血条 : MonoBehaviour
{
    public Image 敌军血条图像;

    private void Start()
    {
        敌军血条图像 = GetComponent<Image>();
        敌军血条图像.fillAmount = 敌军.士兵数 / (float)野战.敌军最大兵力;
    }
    private void Update()
    {
        敌军血条图像.fillAmount = 敌军.士兵数 / (float)野战.敌军最大兵力;
    }
}
