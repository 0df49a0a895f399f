/*
 * Once an object tagged bala hits it, it renames itself tongy2(Clone) and moves along local y at
 * velocidade. After 21.5 seconds of moving, velocidade is zeroed, so it stops while the timer
 * keeps counting.
 */
using System;
using UnityEngine;
[Serializable]
public class barrilQueAnda : MonoBehaviour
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
            transform.Translate(0, velocidade * Time.deltaTime, 0);
            if (tempo >= 21.5f)
            {
                velocidade = 0;
            }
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
