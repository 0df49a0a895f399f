using System;
using UnityEngine;
[Serializable]
public class BarrilSobeDesceContrario : MonoBehaviour
{
    /// <summary>
    /// Static: all instances share this clock, and the first Update of each frame advances it by
    /// deltaTime.
    /// </summary>
    [System.NonSerialized]
    public static float tempo;

    /// <summary>
    /// The frame in which the shared clock last moved on.
    /// </summary>
    [System.NonSerialized]
    public static int quadro;

    public float velocidade;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Mirror of BarrilSobeDesce: sinks for the first 3 seconds, rises until 6, then restarts.
    /// </summary>
    public virtual void Update()
    {
        if (quadro != Time.frameCount)
        {
            quadro = Time.frameCount;
            if (tempo >= 6)
            {
                tempo = 0;
            }

            tempo += Time.deltaTime;
        }

        if (tempo < 3)
        {
            transform.Translate(0, -Time.deltaTime * velocidade, 0);
        }

        if (tempo >= 3)
        {
            transform.Translate(0, Time.deltaTime * velocidade, 0);
        }
    }

    public virtual void Main()
    {
        tempo = 0;
    }
}
