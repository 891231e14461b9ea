/*
 * Drives one F enemy: Start reads the static disparoF to choose a movement coroutine and, for
 * modes 1 and 2, a firing coroutine that keeps spawning shot while ronda is true. OnTriggerEnter
 * scores Bala, Laser and Bomba hits once per enemy and destroys it half a second later, sets
 * Nave.GameOver on contact with a Nave tag, and loads the game-over scene on a GameOver tag.
 * speed, disparoF and ronda are static, shared by all F enemies and separate from the E enemies'
 * fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class EnemigoF : MonoBehaviour
{
    Rigidbody rb;

    public static float speed = 1.0f;

    public static int entero;

    /// <summary>
    /// Becomes true on the first scoring hit, so later triggers during the death delay add no more
    /// score.
    /// </summary>
    private bool destroyed;

    public GameObject shot;
    public Transform shotSpawnEnemies;
    /// <summary>
    /// Read only in Start; values other than 0, 1 or 2 start neither movement nor firing.
    /// </summary>
    public static int disparoF = 1;

    /// <summary>
    /// Ends movement at the end of a full cycle and firing at the next loop check.
    /// </summary>
    public static bool ronda = true;

    public Animator m_animator;



     void Start ( )
    {
        if(disparoF == 0)
        {
            StartCoroutine(enemigosF());
        }
        if(disparoF == 1)
        {
            StartCoroutine(enemigosFD());
            StartCoroutine(disparo());
        }

        if(disparoF == 2)
        {
            StartCoroutine(enemigosFDD());
            StartCoroutine(disparo2());
        }
    }

    void Update ( )
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Bala" && !destroyed)
        {
            m_animator.SetBool("MuerteF", true);
            // Guarded by !destroyed, so this always sets true and blocks the remaining hit
            // branches.
            this.destroyed = !destroyed;
            StartCoroutine(GotDestroyed(other.gameObject));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if(other.tag == "Laser" && !destroyed)
        {
            m_animator.SetBool("MuerteF", true);
            this.destroyed = !destroyed;
            StartCoroutine(GotDestroyed(null));

            Nave.entero += 10;
            Nave.enemigo++;
        }

        // Bombs are not destroyed here, play no sound and score 5.
        if(other.tag == "Bomba" && !destroyed)
        {
            m_animator.SetBool("MuerteF", true);
            this.destroyed = !destroyed;
            StartCoroutine(eliminarenemigos());
            Nave.entero += 5;
            Nave.enemigo++;
        }

        // Not guarded by destroyed, so contact sets the flag even during the death delay.
        if(other.tag == "Nave")
        {
            Nave.GameOver = true;
        }

        if(other.tag == "GameOver")
         {
             SceneManager.LoadScene("Scene_GameOver");
         } 
    }

    IEnumerator GotDestroyed(GameObject go)
    {
        GetComponent<AudioSource>().Play();
 
        if (go != null)
        {
            Destroy(go);
        }
 
        yield return new WaitForSeconds(0.5F);
        Destroy(gameObject);
    }

    IEnumerator eliminarenemigos()
    {
        yield return new WaitForSeconds(.5F);
        Destroy(gameObject);
    }

    /// <summary>
    /// 23 steps per cycle, net x -0.5 and y -4.6; each step waits speed plus 2 seconds.
    /// </summary>
    IEnumerator enemigosF()
    {
        while(ronda)
        {
            
            for (int i = 0; i <= 5; i++) //devolver
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds (2f);   
            }

            for (int i = 0; i <= 10; i++) //adelantar
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f,0f);
                yield return new WaitForSeconds(2f);
            }

            for (int i = 0; i <= 5; i++) //devolver
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds(2f);
            }

        }

    }

     /// <summary>
     /// ronda is tested before the wait, so one more shot can spawn after it is cleared.
     /// </summary>
     IEnumerator disparo()
    {
        while(ronda)
        {
            // Integer Range excludes 6, so shots come 3, 4 or 5 seconds apart.
            int Disparo = UnityEngine.Random.Range(3,6);
            yield return new WaitForSeconds(Disparo);
            // Spawns one unit below the spawn point, using its rotation.
            Instantiate(shot, shotSpawnEnemies.position - new Vector3 (0,1f,0f), shotSpawnEnemies.rotation);
        }
    }

    IEnumerator disparo2()
    {
        while(ronda)
        {
            // Waits 1 to 4 seconds, firing faster than mode 1.
            int Disparo = UnityEngine.Random.Range(1,5);
            yield return new WaitForSeconds(Disparo);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3 (0,1f,0f), shotSpawnEnemies.rotation);
        }
    }

    /// <summary>
    /// Same path as enemigosF with a 1-second pause per step.
    /// </summary>
    IEnumerator enemigosFD()
    {
        while(ronda)
        {
            
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds (1f);   
            }

            for (int i = 0; i <= 10; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f,0f);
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
     /// Same path with no extra pause, each step taking only speed seconds.
     /// </summary>
     IEnumerator enemigosFDD()
    {
        while(ronda)
        {
            
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
            }

            for (int i = 0; i <= 10; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f,0f);
            }

            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
            }

        }

    }

}
