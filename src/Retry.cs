using System;
using spark = UnityEngine;
[Serializable]
public class Retry : spark::MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        // Reloads the scene that is currently loaded, which restarts the stage.
        spark::Application.LoadLevel(spark::Application.loadedLevel);
    }

    public virtual void Main()
    {
    }
}
