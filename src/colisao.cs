/*
 * Adds no behavior: Start, Update and Main all have empty bodies.
 */
using System;
using UnityEngine;
[Serializable]
public class colisao : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
