using System;
using UnityEngine;
[Serializable]
public class instanciarMenu : MonoBehaviour
{
    /// <summary>
    /// Raised by the scripts that end the run; one raise shows one menu.
    /// </summary>
    [System.NonSerialized]
    public static bool menu;

    public GameObject prefabMenu;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (menu)
        {
            Instantiate(prefabMenu, transform.position, transform.rotation);
            menu = false;
        }
    }

    public virtual void Main()
    {
    }
}
