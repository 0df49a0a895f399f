using System;
using spark = UnityEngine;
[Serializable]
public class BarrilSobeDesceContrario : spark::MonoBehaviour
{
    /// <summary>
    /// Static: all instances share this clock, and each instance's Update advances it by deltaTime.
    /// </summary>
    [System.NonSerialized]
    public static float tempo;

    public float velocidade;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Mirror of BarrilSobeDesce: sinks for the first 3 seconds, rises until 6, then restarts.
    /// </summary>
    public virtual void Update()
    {
        tempo += spark::Time.deltaTime;
        if (!(tempo >= 3))
        {
            transform.Translate(0, ((0 - spark::Time.deltaTime) * velocidade), 0);
        }

        if (!(tempo < 3))
        {
            transform.Translate(0, (spark::Time.deltaTime * velocidade), 0);
        }

        if (!(tempo < 6))
        {
            tempo = 0;
        }
    }

    public virtual void Main()
    {
        tempo = 0;
    }
}
