/*
 * Lets the player act on a nearby "human"-tagged object that has entered its trigger. Holding X
 * enlarges the player and plays the sound, and releasing X disables the target's animation,
 * behavior tree and navigation, then tips it over. Touching a "light"-tagged collider loads scene
 * 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class facesweath : MonoBehaviour
{
    public GameObject player;
    public GameObject prey;
    public bool face=false;
    public AudioSource _audio;
    // Start is called before the first frame update
    void Start()
    {
        _audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // A destroyed prey compares as null in Unity, so clearing face stops the X handling from
        // reaching for it.
        if (!prey)
        {
            face = false;
        }
        if (Input.GetKeyDown(KeyCode.X) && face==true)
        {
            player.transform.localScale = new Vector3(5.2f, 5.2f, 5.2f);
            Debug.Log("123");
            _audio.Play();
        }
        if (Input.GetKeyUp(KeyCode.X)&&face==true)
        {
            Debug.Log("23");
            _audio.Play();
            // The prey must carry all three components.
            prey.GetComponent<Animator>().enabled = false;
            prey.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().enabled = false;
            prey.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            prey.transform.Rotate(120,45,90);
            face = false;
        }



    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "human")
        {
            Debug.Log("12345");
            face = true;
            // A later "human" entering replaces the earlier target.
            prey = other.gameObject;
        }
       
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "light")
        {
            Debug.Log("000");
            SceneManager.LoadScene(6);
        }
    }
    void OnTriggerExit(Collider other)
    {
       
    }

   
}
