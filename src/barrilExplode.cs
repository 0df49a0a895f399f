/*
 * When an object tagged bala hits it, it spawns dinamite at its own position and starts a
 * countdown. After 4.5 seconds it runs Shoot on player's barrilComum component as a coroutine
 * hosted by this object, then stops counting and zeroes the timer.
 */
using System;
using UnityEngine;
[Serializable]
public class barrilExplode : MonoBehaviour
{
    public GameObject player;

    public barrilComum script;

    public GameObject dinamite;

    public bool contagem;

    public float tempo;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (this.contagem)
        {
            tempo += Time.deltaTime;
            // The component is fetched again on every counting frame, so player must already be
            // set when a bala hit starts the countdown.
            script = (barrilComum) player.GetComponent(typeof(barrilComum));
            if (tempo >= 4.5f)
            {
                StartCoroutine(script.Shoot());
                this.contagem = false;
                tempo = 0;
            }
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            Instantiate(dinamite, transform.position, Quaternion.identity);
            this.contagem = true;
        }
    }

    public virtual void Main()
    {
    }
}
