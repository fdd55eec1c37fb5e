/*
 * Each method loads one scene by build index (0, 1, 2 or 5), so the build settings order must
 * match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 切换场景 : MonoBehaviour
{
    public void 进入首页()
    {
        SceneManager.LoadScene(0);
    }
    public void 进入主城()
    {
        SceneManager.LoadScene(1);
    }
    public void 进入领地()
    {
        SceneManager.LoadScene(2);
    }
    public void 进入统一常山郡任务()
    {
        SceneManager.LoadScene(5);
    }
}
