/*
 * Moves the object up and down along its local y axis on a five-second cycle: up while the timer
 * is under 2.5 seconds, down after that, and the timer restarts at 5.
 */
using System;
using UnityEngine;
[Serializable]
public class BarrilSobeDesce : MonoBehaviour
{
    public float tempo;

    public float velocidade;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        tempo += Time.deltaTime;
        if (tempo < 2.5f)
        {
            transform.Translate(0, Time.deltaTime * velocidade, 0);
        }

        // The test is strictly greater, so a frame whose timer is exactly 2.5 moves in neither
        // direction.
        if (tempo > 2.5f)
        {
            transform.Translate(0, -Time.deltaTime * velocidade, 0);
        }

        if (tempo >= 5)
        {
            tempo = 0;
        }
    }

    public virtual void Main()
    {
        tempo = 0;
    }
}
