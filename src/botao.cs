using System;
using UnityEngine;
[Serializable]
public class botao : MonoBehaviour
{
    public GameObject player;

    public barrilComum script;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Searched every frame. While no object named tongy2(Clone) exists, script is kept.
        player = GameObject.Find("tongy2(Clone)");
        if (player != null)
        {
            script = (barrilComum) player.GetComponent(typeof(barrilComum));
        }
    }

    public virtual void Shoot()
    {
        // Fires the current player's barrel.
        StartCoroutine(script.Shoot());
    }

    public virtual void Main()
    {
    }
}
