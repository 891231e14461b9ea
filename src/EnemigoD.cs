/*
 * Runs one type-D enemy. The static disparoD picks a movement coroutine and, for 1 or 2, a firing
 * coroutine that drops a single shot well below the spawn point. Update copies the enemy's
 * position into the static x and y each frame. Collisions handle the Bala, Bomba and Laser
 * projectiles, which score into Nave and remove the enemy after a delay, and the GameOver tag,
 * which loads the game-over scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class EnemigoD : MonoBehaviour
{
    Rigidbody rb;
    public static float speed = 1f;
    public static int disparoD = 1;
    public static bool ronda = true;
    public static int entero;
    private bool destroyed;

    public GameObject shot;
    public Transform shotSpawnEnemies;
    /// <summary>
    /// Static, so every EnemigoD writes the same pair. After a frame they hold the position of
    /// whichever instance ran Update last.
    /// </summary>
    public static float x, y;
    public Animator m_animator;

    void Start()
    {
        if (disparoD == 0)
            { StartCoroutine(enemigosD()); }
        if (disparoD == 1)
            { StartCoroutine(enemigosDD()); StartCoroutine(disparo()); }
        if (disparoD == 2)
            { StartCoroutine(enemigosDDD()); StartCoroutine(disparo2()); }
    }

    /// <summary>
    /// Copies the current position every frame, so x and y lag movement by at most one frame.
    /// </summary>
    void Update()
    {
        x = transform.position.x;
        y = transform.position.y;
    }


    void OnTriggerEnter(Collider other)
    {
        // The destroyed guard makes only the first matching projectile branch score: 10 for Bala
        // or Laser, 5 for Bomba.
        if ((other.tag == "Bala") && !destroyed)
        {
            m_animator.SetBool("MuerteD", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(other.gameObject));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if ((other.tag == "Bomba") && !destroyed)
        {
            m_animator.SetBool("MuerteD", true);
            destroyed = !destroyed;
            StartCoroutine(eliminarenemigos());
            Nave.entero += 5;
            Nave.enemigo++;
        }
        if ((other.tag == "Laser") && !destroyed)
        {
            m_animator.SetBool("MuerteD", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(null));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if (other.tag == "GameOver")
        {
            SceneManager.LoadScene("Scene_GameOver");
        }

    }

    /// <summary>
    /// Removes the enemy 0.4 s after a bomb hit, without sound, leaving the bomb in place.
    /// </summary>
    IEnumerator eliminarenemigos()
    {
        yield return new WaitForSeconds(0.4f);
        Destroy(gameObject);
    }

    /// <summary>
    /// Needs an AudioSource on this object. The bullet goes immediately, and the enemy after 0.5 s.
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
    /// Each 23-step pass nets (-0.5, -4.6). Each step waits speed plus 2 s, so 69 s per pass at
    /// speed 1.
    /// </summary>
    IEnumerator enemigosD()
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
            // Range excludes 8, so the pause is 5, 6 or 7 s before one shot spawns 6 units below
            // the spawn point.
            int Disparo = Random.Range(5, 8);

            yield return new WaitForSeconds(Disparo);

                Instantiate(shot, shotSpawnEnemies.position - new Vector3(0f, 6f, 0f), shotSpawnEnemies.rotation);


            }
        }

        

    IEnumerator disparo2()//más dificil
    {

        while (ronda)
        {

            // The pause is 5, 6 or 7 s, and the shot spawns 6 units down, as in disparo.
            int Disparo = Random.Range(5, 8);

            yield return new WaitForSeconds(Disparo);

            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0f, 6, 0f), shotSpawnEnemies.rotation);

        }

    }

    /// <summary>
    /// Each step waits speed plus 1 s, so a pass takes 46 s at speed 1.
    /// </summary>
    IEnumerator enemigosDD()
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

    /// <summary>
    /// No extra wait, so a 23-step pass takes 23 × speed seconds.
    /// </summary>
    IEnumerator enemigosDDD()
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
