/*
 * Remembers the last object entering this trigger; pressing Z destroys it and adds 10 to time_now
 * on the blood image's blood component.
 */
using UnityEngine;
using UnityEngine.UI;

public class killprey : MonoBehaviour
{
    public bool preyalive = true;
    public GameObject prey;
    public GameObject core;
    public Image blood;

    void Start()
    {
        
    }

    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z) && preyalive == false)
        {
            Debug.Log("2");
            Destroy(prey);
            // Resetting blocks more Z presses until another trigger entry.
            preyalive = true;
            blood.GetComponent<blood>().time_now = blood.GetComponent<blood>().time_now + 10;
        }
    }

    private void OnTriggerEnter(Collider other) {
        Debug.Log("234");
        preyalive = false;
        prey = other.gameObject;
    }
}
