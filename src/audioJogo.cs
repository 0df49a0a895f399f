using System;
using spark = UnityEngine;
[Serializable]
public class audioJogo : spark::MonoBehaviour
{
    public virtual void Awake()
    {
        spark::Object.DontDestroyOnLoad(transform.gameObject);
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Survives scene loads but destroys itself once the scene with index 1 loads.
    /// </summary>
    public virtual void OnLevelWasLoaded(int level)
    {
        if (level == 1)
        {
            spark::Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
