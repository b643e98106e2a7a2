using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class blood : MonoBehaviour
{
    public int time_now = time_int;
    public const int time_int = 100;
    public RectTransform HealthBar;
    // Start is called before the first frame update
    void Start()
    {
        // First tick after one second, then every second; at 3 per tick, 100 reaches zero on the
        // 34th tick.
        InvokeRepeating("timer", 1, 1);
    }

    // Update is called once per frame
    void Update()
    {
        if (time_now > time_int) //這行：防止 你的 方塊長度 頭一樓就長過頭。
        {
            time_now = time_int;
        }
        // Bar width tracks time_now one to one.
        HealthBar.sizeDelta = new Vector2(time_now, HealthBar.sizeDelta.y);
        if (time_now <= 0)              //結束＝讀取failure場景
        {
            SceneManager.LoadScene(5);
        }
    }

    void timer()
    {
        time_now -= 3;                                        //一秒扣 時間
        HealthBar.sizeDelta = new Vector2(time_now, HealthBar.sizeDelta.y);
    }

}
