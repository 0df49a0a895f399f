/*
 * Clicking this object's collider loads the scene named level1 through Unity's OnMouseDown
 * message.
 */
using System;
using UnityEngine;
[Serializable]
public class EstagioUm : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("level1");
    }

    public virtual void Main()
    {
    }
}
