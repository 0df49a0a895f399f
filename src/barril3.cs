/*
 * When an object tagged bala hits it, it finds the object named TapHere and sets mudaPosicao to
 * true on that object's tapHere2 component. The lookup runs again on every such hit.
 */
using System;
using UnityEngine;
[Serializable]
public class barril3 : MonoBehaviour
{
    public GameObject tap;

    public tapHere2 script2;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            tap = GameObject.Find("TapHere");
            script2 = (tapHere2) tap.GetComponent(typeof(tapHere2));
            script2.mudaPosicao = true;
        }
    }

    public virtual void Main()
    {
    }
}
