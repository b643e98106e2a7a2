using UnityEngine;
using UnityEngine.SceneManagement;

public class dead : MonoBehaviour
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
    /// Needs a Rigidbody on one side; hitting a "nando"-tagged object loads scene 5, as the timer
    /// does.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "nando")
        {
            Debug.Log("000");
            SceneManager.LoadScene(5);
        }
    } 

}
