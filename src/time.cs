using UnityEngine;
using UnityEngine.UI;

public class time : MonoBehaviour
{
    public Text time_text;
    public int time_int = 80;

    // Start is called before the first frame update
    void Start()
    {
        // Ticks every second starting one second in; the string must name timer.
        InvokeRepeating("timer", 1.0f, 1.0f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void timer()
    {
        time_int--;
        time_text.text = "" + time_int;
    }
}
