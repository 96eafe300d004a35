/*
 * Unity component whose Start and Update hooks exist but do nothing.
 */
using UnityEngine;

public class Chat : MonoBehaviour
{
    void Start()
    {
      
    }
    void Update()
    {
       
    }
}
