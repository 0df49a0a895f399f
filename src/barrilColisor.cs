/*
 * While the object is not named tongy2(Clone), each Update starts a coroutine that turns its
 * collider back on one second later. Once it has that name, a trigger entry by an object tagged
 * abelha sets instanciarMenu.menu and destroys it.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class barrilColisor : MonoBehaviour
{
    public bool colidiu;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (gameObject.name != "tongy2(Clone)")
        {
            StartCoroutine(Colisor());
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (gameObject.name == "tongy2(Clone)" && other.gameObject.tag == "abelha")
        {
            instanciarMenu.menu = true;
            Destroy(gameObject);
        }
    }

    public virtual IEnumerator Colisor()
    {
        yield return new WaitForSeconds(1);
        gameObject.collider.enabled = true;
    }

    public virtual void Main()
    {
    }
}
