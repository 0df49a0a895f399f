/*
 * Clicking this object's collider reloads the scene that is currently loaded, which starts it over
 * from its initial state.
 */
using System;
using UnityEngine;
[Serializable]
public class Retry : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void Main()
    {
    }
}
