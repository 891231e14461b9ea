/*
 * A boss that scores each Bala, Laser or Bomba touching it, and removes itself once the shared
 * Nave.enemigo counter reaches 30.
 */
using UnityEngine;

public class Boss2 : MonoBehaviour
{
    public static bool Boss = false;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Bala" || other.tag == "Laser" || other.tag == "Bomba")
        {
            Boss = true;
            Nave.entero += other.tag == "Bomba" ? 5 : 10;
            Nave.enemigo++;
            // Only Bala shots are destroyed; lasers and bombs pass on.
            if (other.tag == "Bala")
                Destroy(other.gameObject);
            if (Nave.enemigo >= 30)
                Destroy(gameObject);
        }
    }
}
