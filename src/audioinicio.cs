/*
 * Keeps this object alive across scene loads. It destroys the object once the scene with build
 * index 0 has finished loading.
 */
using System;
using UnityEngine;
[Serializable]
public class audioinicio : MonoBehaviour
{
    public virtual void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void OnLevelWasLoaded(int level)
    {
        if (level == 0)
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
