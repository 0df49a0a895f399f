/*
 * Each frame it looks up the object named tongy2(Clone) and caches its barrilComum component.
 * Shoot2 starts that component's Shoot2 coroutine on this object. While no such object exists, the
 * last cached component is kept.
 */
using System;
using UnityEngine;
[Serializable]
public class botao2 : MonoBehaviour
{
    public GameObject player;

    public barrilComum script;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        player = GameObject.Find("tongy2(Clone)");
        if (player != null)
        {
            script = (barrilComum) player.GetComponent(typeof(barrilComum));
        }
    }

    public virtual void Shoot2()
    {
        StartCoroutine(script.Shoot2());
    }

    public virtual void Main()
    {
    }
}
