using System;
using UnityEngine;
[Serializable]
public class BarrilLado2 : MonoBehaviour
{
    /// <summary>
    /// Static, so every BarrilLado2 in the scene shares one clock. The first Update of each frame
    /// moves it on, so all instances read the same time.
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
    /// Forward for 4 seconds, back until 8, then the shared clock restarts.
    /// </summary>
    public virtual void Update()
    {
        if (quadro != Time.frameCount)
        {
            quadro = Time.frameCount;
            if (tempo >= 8)
            {
                tempo = 0;
            }

            tempo += Time.deltaTime;
        }

        if (tempo < 4)
        {
            transform.Translate(Time.deltaTime * velocidade, 0, 0);
        }

        if (tempo >= 4)
        {
            transform.Translate(-Time.deltaTime * velocidade, 0, 0);
        }
    }

    public virtual void Main()
    {
        tempo = 0;
    }
}
