using System;
using spark = UnityEngine;
[Serializable]
public class EstagioUm : spark::MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Clicking this object's collider loads the scene named level1.
    /// </summary>
    public virtual void OnMouseDown()
    {
        spark::Application.LoadLevel("level1");
    }

    public virtual void Main()
    {
    }
}
