using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class click : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Handlers load scenes by build index, so reordering the build scene list changes every
    /// button's target.
    /// </summary>
    public void start()
    {
        SceneManager.LoadScene(1);
    }

    public void story()
    {
        SceneManager.LoadScene(2);
    }
    public void into()
    {
        SceneManager.LoadScene(3);
    }
    public void rule()
    {
        SceneManager.LoadScene(4);
    }
}
