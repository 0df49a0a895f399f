/*
 * After its timer reaches 1.5 seconds, it rotates about z at rotacao degrees per second. When
 * clicked while tiro is set, it fires a copy of bala from its position and rotation, switches the
 * animator from normal to cospe, renames itself barril, and clears tiro. Two seconds later it is
 * tagged barril and gira is cleared.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class e : MonoBehaviour
{
    public GameObject bala;

    public Animator anim;

    public bool tiro;

    public bool gira;

    public float tempo;

    public float rotacao;

    public virtual void Start()
    {
        anim = (Animator) GetComponent("Animator");
    }

    public virtual void Update()
    {
        tempo += Time.deltaTime;
        if (tempo >= 1.5f)
        {
            transform.Rotate(0, 0, -rotacao * Time.deltaTime);
        }
    }

    public virtual IEnumerator OnMouseUp()
    {
        if (tiro)
        {
            Instantiate(this.bala, transform.position, transform.rotation);
            anim.SetBool("normal", false);
            anim.SetBool("cospe", true);
            gameObject.name = "barril";
            tiro = false;
            yield return new WaitForSeconds(2);
            gameObject.tag = "barril";
            gira = false;
        }
    }

    public virtual void Main()
    {
        tempo = 0;
        gira = true;
        tiro = true;
    }
}
