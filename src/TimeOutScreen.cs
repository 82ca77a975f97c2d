/*
 * Time-out screen that resets game speed on wake, runs Waiting as a coroutine and moves to the
 * GameScore scene on click.
 */
using UnityEngine;


#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class TimeOutScreen : MonoBehaviour
{
    public TimeOutScreen()
    {
    }
    
    public void Awake()
    {
        if (Time.timeScale != 1f)
        {
            Time.timeScale = 1f;
        }
    }
    
    public void Update()
    {
        // A fresh coroutine starts on every frame, so many copies run side by side.
        StartCoroutine_Auto(Waiting().GetEnumerator());
    }
    
    public CompilerGenerated.Waiting___generator106 Waiting()
    {
        return new CompilerGenerated.Waiting___generator106();
    }
    
    public void OnMouseDown()
    {
        Application.LoadLevel("GameScore");
    }
    
    public void Main()
    {
    }
}
