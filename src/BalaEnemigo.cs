/*
 * Ends the game when an enemy shot touches the ship, then removes the shot.
 */
using UnityEngine;

public class BalaEnemigo : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Nave")
        {
            Nave.GameOver = true;
            Destroy(gameObject);
        }
    }
}
