/*
 * When this object is named tongy2(Clone) and collides with an object tagged abelha, it sets
 * instanciarMenu.menu and destroys itself 0.2 seconds later.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class barrilColisor2 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnCollisionEnter(Collision other)
    {
        if (gameObject.name == "tongy2(Clone)" && other.gameObject.tag == "abelha")
        {
            instanciarMenu.menu = true;
            yield return new WaitForSeconds(0.2f);
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
