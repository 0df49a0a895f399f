/*
 * Keeps this object alive across scene loads. It destroys the object once the scene with build
 * index 1 has finished loading.
 */
using System;
using UnityEngine;
[Serializable]
public class audioJogo : MonoBehaviour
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
        if (level == 1)
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
