/*
 * A projectile that moves along its local x axis while it spins about z, so its path curves. When
 * it hits an object tagged barril, it hands the tongy2(Clone) name to that object and destroys
 * itself. When it hits an object tagged abelha, it stops, plays the morreu animation, and loses
 * its collider. After 0.5 seconds it sets instanciarMenu.menu, and after another second it
 * destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class balaCurva : MonoBehaviour
{
    public float velocidade;

    public float rotacao;

    public Transform novaposicao;

    public Animator anim;

    public GameObject pai;

    public Vector3 posicaoPai;

    public virtual void Start()
    {
        // Taking this name lets lookups by name, such as GameObject.Find("tongy2(Clone)"), find
        // the projectile in flight.
        gameObject.name = "tongy2(Clone)";
        anim = (Animator) GetComponent("Animator");
    }

    public virtual void Update()
    {
        transform.Translate(velocidade * Time.deltaTime, 0, 0);
        transform.Rotate(0, 0, rotacao * Time.deltaTime);
    }

    public virtual IEnumerator OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "barril")
        {
            // Clearing the tag keeps further hits on this object out of the barril branch until
            // its own script tags it again.
            other.gameObject.tag = string.Empty;
            other.gameObject.name = "tongy2(Clone)";
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "abelha")
        {
            velocidade = 0;
            anim.SetBool("morreu", true);
            Destroy(gameObject.collider);
            yield return new WaitForSeconds(0.5f);
            instanciarMenu.menu = true;
            yield return new WaitForSeconds(1);
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
