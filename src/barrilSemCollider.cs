using System;
using spark = UnityEngine;
[Serializable]
public class barrilSemCollider : spark::MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(spark::Collision other)
    {
        if (other.gameObject.tag == "bala")
        {
            // Removing the collider lets later hits pass straight through this barrel.
            spark::Object.Destroy(gameObject.collider);
        }
    }

    public virtual void Main()
    {
    }
}
