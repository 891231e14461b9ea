/*
 * Runs one type-A enemy. Start reads the shared static disparoA and starts a movement coroutine,
 * plus a firing coroutine for values 1 and 2. Both loop while the static ronda stays true.
 * Movement steps the transform along a zigzag that sinks over time, and firing spawns bursts of
 * the shot prefab below shotSpawnEnemies. OnTriggerEnter reacts by tag: a projectile hit starts
 * the death animation, adds to the static counters on Nave and removes the enemy after a delay,
 * with the private destroyed flag allowing only one scored hit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class EnemigoA : MonoBehaviour
{
    Rigidbody rb;
    /// <summary>
    /// Static, so every EnemigoA shares one step delay; coroutines read it before each step, so a
    /// change reaches all live enemies on their next step.
    /// </summary>
    public static float speed = 1f;
    /// <summary>
    /// Read only in Start: 0 starts slow movement with no firing, 1 and 2 add a firing coroutine,
    /// and any other value starts nothing; a later change affects only enemies spawned afterwards.
    /// </summary>
    public static int disparoA = 1;
    /// <summary>
    /// Tested only at the top of each while pass, so setting it false still lets a movement cycle
    /// or firing burst already under way finish.
    /// </summary>
    public static bool ronda = true;
    private bool destroyed;

    public GameObject shot;
    public Transform shotSpawnEnemies;
    public Animator m_animator;

    void Start()
    {
        
        if (disparoA == 0)
            { StartCoroutine(enemigosA()); }
            
        if (disparoA == 1)
            {
                StartCoroutine(enemigosAD());
                StartCoroutine(disparo()); 
            }
        if (disparoA == 2)
            {
                StartCoroutine(enemigosADD());
                StartCoroutine(disparo2());
            }
    }

    void Update()
    {

    }
    
    void OnTriggerEnter(Collider other)
    {
        // The three projectile branches differ in what they remove and add: Bala removes the
        // bullet and adds 10, Laser leaves the laser and adds 10, and Bomba leaves the bomb, plays
        // no sound and adds 5. Once one branch sets destroyed, the later branches in the same call
        // are skipped.
        if ((other.tag == "Bala") && !destroyed)
        {
            
            m_animator.SetBool("MuerteA", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(other.gameObject));
            
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if ((other.tag == "Laser") && !destroyed)
        {
            m_animator.SetBool("MuerteA", true);
            destroyed = !destroyed;
            StartCoroutine(GotDestroyed(null));

            Nave.entero += 10;
            Nave.enemigo++;
        }

        if ((other.tag == "Bomba") && !destroyed)
        {
            m_animator.SetBool("MuerteA", true);
            destroyed = !destroyed;

            StartCoroutine(eliminarenemigos());

            Nave.entero += 5;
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

    IEnumerator eliminarenemigos()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    /// <summary>
    /// Needs an AudioSource on this GameObject. It removes the projectile at once when one is
    /// passed, then waits 0.5 s before removing the enemy, so movement and firing keep running
    /// during that wait.
    /// </summary>
    IEnumerator GotDestroyed(GameObject go)
    {
        GetComponent<AudioSource>().Play();
        if (go != null)
            Destroy(go);
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }


    IEnumerator enemigosA()
    {
        

        // One pass is 6 steps of (-0.5, -0.2), then 11 of (+0.5, -0.2), then 6 more of (-0.5,
        // -0.2). That nets x = -3 + 5.5 - 3 = -0.5 and y = -4.6 per pass. With speed 1, each step
        // takes 1 + 2 = 3 s, so a pass lasts 69 s.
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
            // Integer Random.Range excludes its upper bound, so the pause is 7, 8 or 9 s before
            // three volleys 0.2 s apart.
            int Disparo = Random.Range(7, 10);
            yield return new WaitForSeconds(Disparo);
            yield return new WaitForSeconds(0.2f);
            // The offset is subtracted, so each volley puts three shots one unit below the spawn
            // point at x, x - 0.2 and x + 0.2, giving nine shots per burst.
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0.2f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(-0.2f, 1, 0), shotSpawnEnemies.rotation);
            yield return new WaitForSeconds(0.2f);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0.2f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(-0.2f, 1, 0), shotSpawnEnemies.rotation);
            yield return new WaitForSeconds(0.2f);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0.2f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(-0.2f, 1, 0), shotSpawnEnemies.rotation);


        }

    }

    IEnumerator disparo2()//mas dificil
    {


        while (ronda)
        {
            // Pauses 5, 6 or 7 s, so the same nine-shot burst comes on average 2 s sooner than in
            // disparo.
            int Disparo = Random.Range(5, 8);
            yield return new WaitForSeconds(Disparo);
            yield return new WaitForSeconds(0.2f);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0.2f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(-0.2f, 1, 0), shotSpawnEnemies.rotation);
            yield return new WaitForSeconds(0.2f);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0.2f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(-0.2f, 1, 0), shotSpawnEnemies.rotation);
            yield return new WaitForSeconds(0.2f);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0.2f, 1, 0), shotSpawnEnemies.rotation);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(-0.2f, 1, 0), shotSpawnEnemies.rotation);

            
        }

    }

    
    /// <summary>
    /// This is the enemigosA path without the extra 2 s wait, so at speed 1 a 23-step pass takes 23
    /// s; enemigosADD below moves the same way.
    /// </summary>
    IEnumerator enemigosAD()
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

    IEnumerator enemigosADD()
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
