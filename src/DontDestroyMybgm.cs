/*
 * Keeps the attached GameObject alive across later scene loads instead of letting each load
 * destroy it.
 */
using UnityEngine;

public class DontDestroyMybgm : MonoBehaviour
{
 void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
    }
}
