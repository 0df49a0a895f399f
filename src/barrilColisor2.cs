using System;
using System.Collections;
using spark = UnityEngine;
[Serializable]
public class barrilColisor2 : spark::MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnCollisionEnter(spark::Collision other)
    {
        // Only the barrel holding the player reacts to a bee. The menu flag is set at once, and
        // removal follows 0.2 seconds later.
        if (gameObject.name == "tongy2(Clone)" && other.gameObject.tag == "abelha")
        {
            instanciarMenu.menu = true;
            yield return new spark::WaitForSeconds(0.2f);
            spark::Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
