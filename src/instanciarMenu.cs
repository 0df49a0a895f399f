using System;
using spark = UnityEngine;
[Serializable]
public class instanciarMenu : spark::MonoBehaviour
{
    /// <summary>
    /// Raised by the scripts that end the run; one raise shows one menu.
    /// </summary>
    [System.NonSerialized]
    public static bool menu;

    public spark::GameObject prefabMenu;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (menu)
        {
            spark::Object.Instantiate(prefabMenu, transform.position, transform.rotation);
            menu = false;
        }
    }

    public virtual void Main()
    {
    }
}
