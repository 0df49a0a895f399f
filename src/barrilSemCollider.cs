/*
 * When an object tagged bala hits it, it destroys its own collider, so later objects no longer
 * collide with it.
 */
using System;
using UnityEngine;
[Serializable]
public class barrilSemCollider : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            Destroy(gameObject.collider);
        }
    }

    public virtual void Main()
    {
    }
}
