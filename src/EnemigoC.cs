/*
 * Runs one type-C enemy. The static disparoC picks a movement coroutine and, for 1 or 2, a firing
 * coroutine in which the random pause also decides which side a single shot spawns on. Awake and
 * every Update write the static xmin and xmax as a one-unit band around the spawn point's x.
 * Collisions follow the shared pattern: scoring into Nave, a death animation, delayed removal, and
 * scene or flag changes for the Nave and GameOver tags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class EnemigoC : MonoBehaviour
{
    Rigidbody rb;
    public static float speed = 1f;
    public static int disparoC = 1;
    public static bool ronda = true;
    public static int entero;
    private bool destroyed;

    public GameObject shotD;
    public GameObject shotI;
    public Transform shotSpawnEnemies;
    public Animator m_animator;

    /// <summary>
    /// Static, so all EnemigoC instances write the same pair each frame. The values come from
    /// whichever instance updated last.
    /// </summary>
    public static float xmin, xmax;

    /// <summary>
    /// Awake runs before Start and the first Update, so the band is set as soon as the enemy
    /// exists. It requires shotSpawnEnemies to be assigned, or this throws.
    /// </summary>
    void Awake()
    {
        xmin = shotSpawnEnemies.transform.position.x - 0.5f;
        xmax = shotSpawnEnemies.transform.position.x + 0.5f;
    }

    void Start()
    {
        if (disparoC == 0)
            { StartCoroutine(enemigosC()); }
        if (disparoC == 1)
            {
                StartCoroutine(enemigosCD());
                StartCoroutine(disparo());
            }
        if (disparoC == 2)
            {
                StartCoroutine(enemigosCDD());
                StartCoroutine(disparo2());
            }
    }


    /// <summary>
    /// Refreshed each frame so the band follows the spawn point as the enemy moves: a spawn x of 2
    /// gives xmin 1.5 and xmax 2.5.
    /// </summary>
    void Update()
    {
        xmin = shotSpawnEnemies.transform.position.x - 0.5f;
        xmax = shotSpawnEnemies.transform.position.x + 0.5f;
    }

    void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Bala") && !destroyed)
        {
            m_animator.SetBool("MuerteC", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(other.gameObject));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if ((other.tag == "Bomba") && !destroyed)
        {
            m_animator.SetBool("MuerteC", true);
            destroyed = !destroyed;
            StartCoroutine(eliminarenemigos());
            Nave.entero += 5;
            Nave.enemigo++;
        }

        if ((other.tag == "Laser") && !destroyed)
        {
            m_animator.SetBool("MuerteC", true);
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
    /// Needs an AudioSource on this object. It removes a passed projectile immediately and the
    /// enemy after 0.5 s.
    /// </summary>
    IEnumerator GotDestroyed(GameObject go)
    {
        GetComponent<AudioSource>().Play();
        if (go != null)
            Destroy(go);
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    /// <summary>
    /// The bomb path waits 0.4 s, slightly less than the 0.5 s in GotDestroyed, and plays no sound.
    /// </summary>
    IEnumerator eliminarenemigos()
    {
        yield return new WaitForSeconds(0.4f);
        Destroy(gameObject);
    }

    /// <summary>
    /// Each pass nets (-0.5, -4.6) over 23 steps. Each step waits speed plus 2 s, so 69 s per pass
    /// at speed 1.
    /// </summary>
    IEnumerator enemigosC()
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
                transform.position -= new Vector3(0.5f, 0.2f, 0);
                yield return new WaitForSeconds(2f);
            }
        }
    }

    

    IEnumerator disparo()//mas facil
    {


        while (ronda)
        {
            // Range excludes 6, so Disparo is 4 or 5. A 4 s pause spawns shotD at x + 0.5, and a 5
            // s pause spawns shotI at x - 0.5, both 1.1 below the spawn point.
            int Disparo = Random.Range(4, 6);
            yield return new WaitForSeconds(Disparo);
            if (Disparo == 4)
            {
                Instantiate(shotD, shotSpawnEnemies.position - new Vector3(-0.5f, 1.1f, 0), shotSpawnEnemies.rotation);

            }
            else if (Disparo == 5)
            {
                Instantiate(shotI, shotSpawnEnemies.position - new Vector3(0.5f, 1.1f, 0), shotSpawnEnemies.rotation);
            }
            else
            {
                Instantiate(shotD, shotSpawnEnemies.position - new Vector3(-0, 1.1f, 0), shotSpawnEnemies.rotation);
            }


        }

    }


    /// <summary>
    /// Each step waits speed plus 1 s, so a pass takes 46 s at speed 1.
    /// </summary>
    IEnumerator enemigosCD()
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
            // Disparo is 3 or 4. A 3 s pause spawns shotD to the right, and a 4 s pause spawns
            // shotI to the left, at the same offsets as disparo.
            int Disparo = Random.Range(3, 5);
            yield return new WaitForSeconds(Disparo);
            if (Disparo == 3)
            {
                Instantiate(shotD, shotSpawnEnemies.position - new Vector3(-0.5f, 1.1f, 0), shotSpawnEnemies.rotation);

            }
            else if(Disparo == 4)
            {
                Instantiate(shotI, shotSpawnEnemies.position - new Vector3(0.5f, 1.1f, 0), shotSpawnEnemies.rotation);
            }
            else
            {
                Instantiate(shotD, shotSpawnEnemies.position - new Vector3(-0, 1.1f, 0), shotSpawnEnemies.rotation);
            }

            
        }

    }

    /// <summary>
    /// No extra wait between steps, so a pass takes 23 × speed seconds.
    /// </summary>
    IEnumerator enemigosCDD()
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
