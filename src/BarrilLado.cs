/*
 * Moves the object back and forth along its local x axis on a six-second cycle: it moves in +x
 * while the timer is under 3 seconds and in -x from 3 until the timer resets.
 */
using System;
using UnityEngine;
[Serializable]
public class BarrilLado : MonoBehaviour
{
    public float tempo;

    public float velocidade;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        tempo += Time.deltaTime;
        if (tempo < 3)
        {
            transform.Translate(Time.deltaTime * velocidade, 0, 0);
        }

        if (tempo >= 3)
        {
            transform.Translate(-Time.deltaTime * velocidade, 0, 0);
        }

        // The reset comes after the move, so the frame that crosses 6 still moves in -x before the
        // timer restarts.
        if (tempo >= 6)
        {
            tempo = 0;
        }
    }

    public virtual void Main()
    {
        tempo = 0;
    }
}
