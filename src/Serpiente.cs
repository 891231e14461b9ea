/*
 * An enemy that steps down and across the screen, away from the side it appears on, and fires at
 * random intervals, with its pace and firing chosen at Start by the static difficulty disparoH. A
 * bullet, laser or bomb plays its death animation, scores once into Nave's shared counters, and
 * removes it 0.5 s later. Touching the ship or a GameOver trigger ends the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Serpiente : MonoBehaviour
{
    /// <summary>
    /// Seconds before each step. Because it is static, one value paces every snake.
    /// </summary>
    public static float speed = 1f;
    /// <summary>
    /// Difficulty is read once, in Start. With speed 1: 0 steps every 3 s and never fires, 1 steps
    /// every 2 s and fires every 5 to 8 s, 2 steps every second and fires every 2 to 4 s. Any other
    /// value starts no coroutine.
    /// </summary>
    public static int disparoH = 1;
    public static bool ronda = true;
    /// <summary>
    /// Set on the first lethal hit, so later hits during the 0.5 s before removal neither score nor
    /// restart the death.
    /// </summary>
    private bool destroyed;

    public GameObject shot;
    public Transform shotSpawnEnemies;
    public Animator m_animator;

    void Start ( )
    {
        if (disparoH == 0)
            { StartCoroutine(enemigosH(2f)); }
        if (disparoH == 1)
            {
                StartCoroutine(enemigosH(1f));
                StartCoroutine(disparo(5, 9));
            }
        if (disparoH == 2)
            {
                StartCoroutine(enemigosH(0f));
                StartCoroutine(disparo(2, 5));
            }
    }

    void Update ( )
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Bala" || other.tag == "Laser") && !destroyed)
        {
            m_animator.SetBool("MuerteH", true);
            destroyed = !destroyed;
            // Only a bullet is removed along with the snake. A laser passes null and survives.
            StartCoroutine(GotDestroyed(other.tag == "Bala" ? other.gameObject : null));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if ((other.tag == "Bomba") && !destroyed)
        {
            m_animator.SetBool("MuerteH", true);
            destroyed = !destroyed;
            // A bomb is left in place, and only the snake is removed.
            StartCoroutine(eliminarenemigos());
            Nave.entero += 5;
            Nave.enemigo++;
        }

        if (other.tag == "Nave")
        {
            // Only raises the ship's loss flag; the snake stays.
            Nave.GameOver = true;
        }

        if (other.tag == "GameOver")
        {
            SceneManager.LoadScene("Scene_GameOver");
        }
    }

    IEnumerator GotDestroyed(GameObject go)
    {
        GetComponent<AudioSource>().Play();
        if (go != null)
            Destroy(go);
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    IEnumerator eliminarenemigos()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    //Cruza la pantalla alejandose del lado por el que salio, y bajando
    IEnumerator enemigosH(float pausa)
    {
        // Steps away from the side it starts on: from x = 9, each step moves -0.5 across. x = 0
        // counts as the right side.
        float lado = transform.position.x < 0 ? 0.5f : -0.5f;
        // Each pass waits speed, steps 0.2 down, then waits pausa. With speed 1 and pausa 2, steps
        // land at 1, 4 and 7 s. Leaving Nave's X range ends both the walk and the snake.
        while (transform.position.x >= Nave.Xmin && transform.position.x <= Nave.Xmax)
        {
            yield return new WaitForSeconds(speed);
            transform.position += new Vector3(lado, -0.2f, 0f);
            yield return new WaitForSeconds(pausa);
        }
        Destroy(gameObject);
    }

    IEnumerator disparo(int min, int max)
    {
        // ronda is checked only after each shot, so clearing it stops the loop no sooner.
        while (ronda)
        {
            // Whole seconds, with max excluded: disparo(5, 9) waits 5 to 8 s.
            int Disparo = Random.Range(min, max);
            yield return new WaitForSeconds(Disparo);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1f, 0f), shotSpawnEnemies.rotation);
        }
    }
}
