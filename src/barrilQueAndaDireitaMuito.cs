/*
 * Once an object tagged bala hits it, it renames itself tongy2(Clone) and moves along local x at
 * velocidade. When the timer reaches 45 seconds, velocidade is zeroed and the object stops.
 */
using System;
using UnityEngine;
[Serializable]
public class barrilQueAndaDireitaMuito : MonoBehaviour
{
    public float velocidade;

    public bool anda;

    public float tempo;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (anda)
        {
            tempo += Time.deltaTime;
            transform.Translate(velocidade * Time.deltaTime, 0, 0);
        }

        if (tempo >= 45)
        {
            velocidade = 0;
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            gameObject.name = "tongy2(Clone)";
            anda = true;
        }
    }

    public virtual void Main()
    {
    }
}
