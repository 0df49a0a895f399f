using System;
using System.Collections;
using spark = UnityEngine;
[Serializable]
public class barril : spark::MonoBehaviour
{
    public spark::GameObject bala;

    public bool tiro;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Constant spin of 100 degrees per second clockwise.
        transform.Rotate(0, 0, (0 - 100 * spark::Time.deltaTime));
    }

    /// <summary>
    /// One shot per arming. tiro is set again only when a bala collides with this barrel.
    /// </summary>
    public virtual IEnumerator OnMouseUp()
    {
        bool x = true;
        if (tiro == x)
        {
            spark::Object.Instantiate(this.bala, transform.position, transform.rotation);
            tiro = false;
            // The barrel tag comes back after 1 second, so the fresh bullet doesn't count as
            // hitting its own barrel.
            yield return new spark::WaitForSeconds(1);
            gameObject.tag = "barril";
        }
    }

    public virtual void OnCollisionEnter(spark::Collision other)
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
