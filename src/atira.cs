/*
 * Only holds a GameObject reference, barrilAtivo, set from the Inspector; Start, Update and Main
 * have empty bodies.
 */
using System;
using UnityEngine;
[Serializable]
public class atira : MonoBehaviour
{
    public GameObject barrilAtivo;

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
