/*
 * Drives one E enemy: Start reads the shared static disparoE to pick a movement coroutine and, for
 * modes 1 and 2, a firing coroutine, while OnTriggerEnter handles hits. speed, disparoE, ronda, x
 * and y are static, so every instance shares them. A Bala, Bomba or Laser hit starts the death
 * animation, adds to Nave.entero and Nave.enemigo, and destroys the enemy half a second later;
 * touching a GameOver tag loads the game-over scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemigoE : MonoBehaviour
{
    Rigidbody rb;
    /// <summary>
    /// Seconds waited before every movement step, shared by all E enemies.
    /// </summary>
    public static float speed = 1.0f;
    public static int entero;

    /// <summary>
    /// Set on the first scoring hit; every hit branch checks it, so an enemy scores only once even
    /// if more triggers arrive during the half-second delay.
    /// </summary>
    private bool destroyed;

    /// <summary>
    /// Read only in Start, so a change affects enemies created afterwards; values other than 0, 1
    /// or 2 start no coroutine.
    /// </summary>
    public static int disparoE = 1;

    public GameObject shot;
    public Transform shotSpawnEnemies;
    /// <summary>
    /// Overwritten each frame by every E instance, so it holds the position of whichever enemy
    /// updated last.
    /// </summary>
    public static float x; 
    public static float y;
    /// <summary>
    /// Checked only at the top of each movement cycle, so clearing it stops a pattern after the
    /// current 23 steps.
    /// </summary>
    public static bool ronda = true;
    public Animator m_animator;

     void Start ( )
    {
        if(disparoE == 0)
        {
            StartCoroutine(enemigosE());
        }

        if(disparoE == 1)
        {
            StartCoroutine(enemigosED());
            StartCoroutine(CampodeFuerza());
        }

        if (disparoE == 2)
        {
            StartCoroutine(enemigosEDD());
            StartCoroutine(CampodeFuerza2());
        }
    }

    void Update ( )
    {
        x = transform.position.x;
        y = transform.position.y;
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Bala" && !destroyed)
        {
            m_animator.SetBool("MuerteE", true);
            // Guarded by !destroyed, so this always sets true, which makes the later hit branches
            // of this call skip.
            this.destroyed = !destroyed;
            StartCoroutine(GotDestroyed(other.gameObject));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        if(other.tag == "Bomba" && !destroyed)
        {
            m_animator.SetBool("MuerteE", true);
            this.destroyed = !destroyed;
            // Bomb hits leave the bomb object in place, play no sound and score 5 instead of 10.
            StartCoroutine(eliminarenemigos());
            Nave.entero += 5;
            Nave.enemigo++;
        }

        if(other.tag == "Laser" && !destroyed)
        {
            m_animator.SetBool("MuerteE", true);
            this.destroyed = !destroyed;
            StartCoroutine(GotDestroyed(null));
            Nave.entero += 10;
            Nave.enemigo++;
        }

        // Not guarded by destroyed, so it also applies to a dying enemy.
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
        m_animator.SetBool("MuerteE", false);
    }

    IEnumerator eliminarenemigos()
    {
        yield return new WaitForSeconds(0.5F);
        Destroy(gameObject);
    }

    /// <summary>
    /// Mode 0 path: 6 steps left-down, 11 right-down, 6 left-down; per cycle x changes by -3 + 5.5
    /// - 3 = -0.5 and y by 23 × -0.2 = -4.6. Each step takes speed plus 2 seconds, 69 seconds per
    /// cycle at speed 1.
    /// </summary>
    IEnumerator enemigosE()
    {
        while(ronda)
        {
            
            for (int i = 0; i <= 5; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position -= new Vector3(0.5f, 0.2f, 0f);
                yield return new WaitForSeconds (2f);   
            }

            for (int i = 0; i <= 10; i++)
            {
                yield return new WaitForSeconds(speed);
                transform.position += new Vector3(0.5f, -0.2f,0f);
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

    IEnumerator CampodeFuerza()
    {
        // The height is tested before the wait, so one shot can still spawn after the enemy drops
        // below 1.5; once the test fails, firing stops for good.
        while (transform.position.y >= 1.5F)
        {
            // Integer Range excludes the maximum, so the delay is 10 or 11 seconds.
            int Campo = UnityEngine.Random.Range(10, 12);
            yield return new WaitForSeconds(Campo);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 0, 0f), shotSpawnEnemies.rotation);
        }
    }

    IEnumerator CampodeFuerza2()
    {
        while (transform.position.y >= 1.5F)
        {
            // Gives 12, 13 or 14 seconds between shots.
            int Campo = UnityEngine.Random.Range(12, 15);
            yield return new WaitForSeconds(Campo);
            Instantiate(shot, shotSpawnEnemies.position - new Vector3(0, 0, 0f), shotSpawnEnemies.rotation);
        }
    }

    /// <summary>
    /// Same path as enemigosE with a 1-second pause per step, 2 seconds per step at speed 1.
    /// </summary>
    IEnumerator enemigosED()
    {
        while (ronda)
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
    /// Same path with no extra pause, so each step takes only speed seconds.
    /// </summary>
    IEnumerator enemigosEDD()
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
