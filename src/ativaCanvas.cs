/*
 * Adds frame time to a timer. Each time the timer reaches 1.5 seconds, it calls SetActive(true) on
 * canvas and zeroes the timer, so this repeats every 1.5 seconds.
 */
using System;
using UnityEngine;
[Serializable]
public class ativaCanvas : MonoBehaviour
{
    public float tempo;

    public GameObject canvas;

    public GameObject canvas2;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        tempo += Time.deltaTime;
        if (tempo >= 1.5f)
        {
            canvas.SetActive(true);
            tempo = 0;
        }
    }

    public virtual void Main()
    {
    }
}
