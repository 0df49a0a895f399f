using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class barrilComum : MonoBehaviour
{
    public GameObject bala;

    public GameObject bala2;

    public bool tiro;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Fired by the first on-screen button: one bala while armed, nothing while disarmed.
    /// </summary>
    public virtual IEnumerator Shoot()
    {
        return Atira(this.bala);
    }

    /// <summary>
    /// Fired by the second on-screen button, with the second bullet.
    /// </summary>
    public virtual IEnumerator Shoot2()
    {
        return Atira(this.bala2);
    }

    public virtual IEnumerator Atira(GameObject tiroBala)
    {
        if (tiro)
        {
            Instantiate(tiroBala, transform.position, transform.rotation);
            // Gives up the player's name, so the new bullet is the one found as the player.
            gameObject.name = "barril";
            tiro = false;
            yield return new WaitForSeconds(1);
            gameObject.tag = "barril";
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            tiro = true;
        }
    }

    public virtual void Main()
    {
        tiro = true;
    }
}
