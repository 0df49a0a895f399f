/*
 * A spinning launcher that fires a copy of bala from its own position and rotation when clicked,
 * but only while tiro is set. Each shot clears tiro. A collision with an object tagged bala sets
 * tiro again. One second after a shot, the object is tagged barril, which is the tag projectiles
 * check for.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class barril : MonoBehaviour
{
    public GameObject bala;

    public bool tiro;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(0, 0, -100 * Time.deltaTime);
    }

    public virtual IEnumerator OnMouseUp()
    {
        if (tiro)
        {
            Instantiate(this.bala, transform.position, transform.rotation);
            tiro = false;
            yield return new WaitForSeconds(1);
            gameObject.tag = "barril";
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            tiro = true;
        }
    }

    public virtual void Main()
    {
        tiro = true;
    }
}
