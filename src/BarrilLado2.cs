using System;
using spark = UnityEngine;
[Serializable]
public class BarrilLado2 : spark::MonoBehaviour
{
    /// <summary>
    /// Static, so every BarrilLado2 in the scene shares one clock, and each instance's Update adds
    /// its own deltaTime to it.
    /// </summary>
    [System.NonSerialized]
    public static float tempo;

    public float velocidade;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Forward for 4 seconds, back until 8, then the shared clock restarts.
    /// </summary>
    public virtual void Update()
    {
        tempo += spark::Time.deltaTime;
        if (!(tempo >= 4))
        {
            transform.Translate((spark::Time.deltaTime * velocidade), 0, 0);
        }

        if (!(tempo < 4))
        {
            transform.Translate(((0 - spark::Time.deltaTime) * velocidade), 0, 0);
        }

        if (!(tempo < 8))
        {
            tempo = 0;
        }
    }

    public virtual void Main()
    {
        tempo = 0;
    }
}
