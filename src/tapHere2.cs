using System;
using UnityEngine;
[Serializable]
public class tapHere2 : MonoBehaviour
{
    public bool mudaPosicao;

    public Transform novaposicao;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Once mudaPosicao is raised, the hint moves to its next place.
    /// </summary>
    public virtual void Update()
    {
        if (mudaPosicao)
        {
            transform.position = novaposicao.position;
            mudaPosicao = false;
        }
    }

    public virtual void Main()
    {
    }
}
