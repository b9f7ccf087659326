/*
 * Copies scale into Time.timeScale every frame, overriding any other assignment.
 */
using UnityEngine;

public class TimeScale : MonoBehaviour {
    public float scale = 1.0f;
    public void Update()
    {
        
        Time.timeScale = scale;
    }
}
