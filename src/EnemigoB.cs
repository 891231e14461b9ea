/*
 * Runs one type-B enemy with the same structure as type A. The static disparoB picks a movement
 * coroutine and, for 1 or 2, a firing coroutine that spawns a pair of shots, one from each of two
 * prefabs. Both loop while the shared static ronda is true. Collisions by tag update the static
 * Nave counters, set Nave.GameOver or load the game-over scene, and the destroyed flag stops a
 * second hit from scoring.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class EnemigoB : MonoBehaviour
{
    Rigidbody rb;
    public static float speed = 1f;
    /// <summary>
    /// Read only in Start: 0 gives movement without firing, 1 and 2 add firing, and any other value
    /// starts nothing.
    /// </summary>
    public static int disparoB = 1;
    public static bool ronda = true;
    public static int entero;
    private bool destroyed;

    public GameObject shotD;
    public GameObject shotI;
    public Transform shotSpawnEnemies;
    public Animator m_animator;

    void Start()
    {
        if (disparoB == 0)
            { StartCoroutine(enemigosB()); }
        if (disparoB == 1)
            {
                StartCoroutine(enemigosBD());
                StartCoroutine(disparo());
            }
        if (disparoB == 2)
            {
                StartCoroutine(enemigosBDD());
                StartCoroutine(disparo2());
            }
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Checked in the order Bala, Bomba, Laser. Whichever matches first sets destroyed, so at
        // most one of them scores per enemy.
        if ((other.tag == "Bala") && !destroyed)
        {
            m_animator.SetBool("MuerteB", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(other.gameObject));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if ((other.tag == "Bomba") && !destroyed)
        {
            m_animator.SetBool("MuerteB", true);
            destroyed = !destroyed;
            StartCoroutine(eliminarenemigos());
            Nave.entero += 5;
            Nave.enemigo++;
        }

        if ((other.tag == "Laser") && !destroyed)
        {
            m_animator.SetBool("MuerteB", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(null));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if (other.tag == "Nave")
        {
            Nave.GameOver = true;
        }

        if (other.tag == "GameOver")
        {
            SceneManager.LoadScene("Scene_GameOver");
        }

    }

    /// <summary>
    /// Requires an AudioSource on this object. It removes a passed bullet at once, and the enemy
    /// 0.5 s later; a null argument, as the Laser branch passes, leaves the projectile alone.
    /// </summary>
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

    /// <summary>
    /// The zigzag nets -0.5 in x and -4.6 in y per 23-step pass. Each step waits speed plus 2 s, so
    /// at speed 1 a pass takes 69 s.
    /// </summary>
    IEnumerator enemigosB()
    {


        while (ronda)
        {
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds(2f);
            }
            for (int i = 0; i <= 10; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f, 0f);
                yield return new WaitForSeconds(2f);
            }
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds(2f);
            }
        }
    }

    

    IEnumerator disparo()//mas facil
    {


        while (ronda)
        {
            // Range excludes 7, so the pause is 4, 5 or 6 s. Subtracting the offsets puts shotD at
            // x + 0.3 and shotI at x - 0.3, both one unit below the spawn point.
            int Disparo = Random.Range(4, 7);
            yield return new WaitForSeconds(Disparo);
            Instantiate(shotD, shotSpawnEnemies.position - new Vector3(-0.3f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shotI, shotSpawnEnemies.position - new Vector3(0.3f, 1, 0), shotSpawnEnemies.rotation);


        }

    }


    /// <summary>
    /// The same zigzag with a 1 s extra wait, so at speed 1 each step takes 2 s and a pass takes 46
    /// s.
    /// </summary>
    IEnumerator enemigosBD()
    {


        while (ronda)
        {
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds(1f);
            }
            for (int i = 0; i <= 10; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f, 0f);
                yield return new WaitForSeconds(1f);
            }
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds(1f);
            }
        }
    }

    IEnumerator disparo2()//mas dificil
    {


        while (ronda)
        {
            // The pause is 3, 4 or 5 s, one second shorter than in disparo, before the same
            // two-shot pair.
            int Disparo = Random.Range(3, 6);
            yield return new WaitForSeconds(Disparo);
            Instantiate(shotD, shotSpawnEnemies.position - new Vector3(-0.3f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shotI, shotSpawnEnemies.position - new Vector3(0.3f, 1, 0), shotSpawnEnemies.rotation);


        }

    }

    /// <summary>
    /// No extra wait, so at speed 1 a 23-step pass takes 23 s.
    /// </summary>
    IEnumerator enemigosBDD()
    {


        while (ronda)
        {
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
            }
            for (int i = 0; i <= 10; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f, 0f);
            }
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
            }
        }
    }

}
