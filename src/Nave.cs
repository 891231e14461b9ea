/*
 * Runs the player ship and the wave-by-wave flow of three game scenes. Awake sizes the screen
 * bounds, and Start resets the shared statics and picks the stage machine for the active scene.
 * Update then watches the static enemigo counter: at each threshold it starts the next spawn
 * coroutine and resets the counter. When a boss stage ends, Update saves score and ammo to
 * PlayerPrefs. Hits arrive through the static GameOver flag and are counted in MuerteNave, and the
 * third one loads the game-over scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Nave : MonoBehaviour
{
    public enum ControlType
        {
            Keyboard,
            Mobile
        }
    public ControlType m_controlType;    
    public AudioSource simpleshotSound;
    public AudioSource laserSound;
    /// <summary>
    /// Deaths in this scene. Update hides vida3, vida2 and vida1 at counts 1, 2 and 3, and Muerte
    /// ends the game at 3.
    /// </summary>
    public static int MuerteNave = 0;
    /// <summary>
    /// Horizontal limits for the ship, computed in Awake and used by FixedUpdate's clamp.
    /// </summary>
    public static float Xmin;
    public static float Xmax;
    private bool normal = true;
    /// <summary>
    /// Double shots left. It starts at 10, but each BalaDoble pickup sets it to 20.
    /// </summary>
    private int disparodoble = 10;
    /// <summary>
    /// Bombs left. It is static, so Start resets it and then restores it from the "contbombas" key.
    /// </summary>
    public static int cont2 = 2;
    public static bool ronda = true;
    /// <summary>
    /// Runs before Start, so Xmin, Xmax and VidaBoss are set before the Level2 branch replaces
    /// VidaBoss.
    /// </summary>
    private void Awake()        //Calculo de los limites de la pantalla
    {
        float aspectRatio = (float)Screen.width / Screen.height;  
        float targetaspectRatio = 16.0f / 9.0f;

        // Scales the bounds by the screen's width relative to 16:9. A 16:9 screen gives ±9.5,
        // while a 4:3 screen gives 1.333 / 1.778 = 0.75 and so ±7.125.
        Xmin = -9.5f * (aspectRatio/targetaspectRatio);
        Xmax = 9.5f * (aspectRatio/targetaspectRatio);

        // The step the Vida bar moves down each time a boss flag is seen in Update, scaled by 1080
        // over the screen height: 4.7 on a 1080-pixel-tall screen, 7.05 on a 720-pixel one.
        VidaBoss = 4.7f * (1080f / Screen.height);
        // PlayerPrefs.GetInt returns 0 for keys that were never written.
        level2 = PlayerPrefs.GetInt("level2");
        level3 = PlayerPrefs.GetInt("level3");
        level4 = PlayerPrefs.GetInt("level4");
        level5 = PlayerPrefs.GetInt("level5");
    }
    void Start()
    {
        // Static fields keep their values across scene loads, so these resets stop an earlier
        // run's lives, bullets, bombs and game-over flag from carrying into this scene.
        nextlevel.enabled = false;
        cont = 20;
        cont2 = 2;
        MuerteNave = 0;
        DestruyeLadrillo1 = 0;
        DestruyeLadrillo2 = 0;
        DestruyeLadrillo3 = 0;
        GameOver = false;
        // The pickup spawner runs in every scene, whichever branch below matches. A scene with
        // none of the three names gets drops but no waves.
        StartCoroutine(RecargarBalas());
        Scene escena = SceneManager.GetActiveScene(); //Dependiendo del nivel seleccionado, se empezara por un punto u otro 
        string nombre = escena.name;
        // Only the branch for the active scene sets its rondaNivel field. The other two stay at
        // their default 0, which keeps their blocks in Update idle.
        if (nombre == "Scene_Game")
        {
            enemigo = 0;

            // Stage 1 of level 1. Update reads this value to start the second wave of this round
            // and the later rounds.
            rondaNivel1 = 1;           
            Round1.enabled = true;
            StartCoroutine(ronda1N1());

            // The 20 and 2 assigned above are the fallbacks when the keys were never saved.
            // Otherwise the totals stored at the end of the previous level are restored.
            cont = PlayerPrefs.GetInt("contbalas", cont);
            cont2 = PlayerPrefs.GetInt("contbombas", cont2);

            MuerteNave = 0;
            vida1.SetActive(true);
            vida2.SetActive(true);
            vida3.SetActive(true);
        }
        if (nombre == "Level2")
        {
            enemigo = 0;

            rondaNivel2=1;         
            // Restores the score that the end of level 1 stored under "punt".
            entero= PlayerPrefs.GetInt("punt");
            cont = PlayerPrefs.GetInt("contbalas", cont);
            cont2 = PlayerPrefs.GetInt("contbombas", cont2);
            StartCoroutine(Ronda1N2());
            level3 = 2;
            PlayerPrefs.SetInt("level2", level2);
            PlayerPrefs.Save();
            Round1.enabled = true;

            MuerteNave = 0;
            vida1.SetActive(true);
            vida2.SetActive(true);
            vida3.SetActive(true);       
            // Level 2 uses a bigger boss bar step: 8 on a 1080-pixel-tall screen, against 4.7 from
            // Awake, which level 3 keeps.
            VidaBoss =8f* (1080f / Screen.height);
        }
        if (nombre == "Level3")
        {
            enemigo = 0;
            
            rondaNivel3 =1;         
            entero = PlayerPrefs.GetInt("punt");
            cont = PlayerPrefs.GetInt("contbalas", cont);
            cont2 = PlayerPrefs.GetInt("contbombas", cont2);
            StartCoroutine(Ronda1N3());
            // Writes 1 under "level3" and saves it at once, so the value is on disk before play
            // continues.
            level3 = 1;
            PlayerPrefs.SetInt("level3", level3);
            PlayerPrefs.Save();
            Round1.enabled = true;
            
            MuerteNave = 0;
            vida1.SetActive(true);
            vida2.SetActive(true);
            vida3.SetActive(true);

        }
    }
    void Update()
    {
        //Posicion nave
        x = gameObject.transform.position.x;
        // Published as statics so other code can read the ship's position. CampoFuerza uses them
        // as its spawn point.
        y = gameObject.transform.position.y;

        //Contadores
        contadorBalas.text = " " + cont;
        contadorBombas.text = " " + cont2;
        texto.text = " " + entero2;
        // This second write replaces the first within the same frame, so the label shows entero.
        texto.text = " " + entero;
        // muerto latches a single death. While Muerte waits its one second, GameOver raised again
        // is left pending and then cleared by Muerte, so several hits in that window count as one.
        if (GameOver == true && muerto == false)
        {
            GameOver = false;
            muerto = true;
            animnave = true;
            MuerteNave++;
            StartCoroutine(Muerte());
        }
        //Muerte nave dependiendo de la vida de esta
        if (MuerteNave == 1)
        {
            // Each check is an equality test. MuerteNave only grows and hidden icons stay
            // inactive, so after the third death all three icons are gone.
            vida3.SetActive(false);
        }
        if (MuerteNave == 2)
        {
            vida2.SetActive(false);
        }
        if (MuerteNave == 3)
        {
            vida1.SetActive(false);
        }
        //Ronda nivel 1
        if (rondaNivel1 == 1 && enemigo >= 15 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(ronda1N1());

            bloque1 = true;
        }
        if (rondaNivel1 == 1 && enemigo >= 15 && bloque1 == true)
        {
            // Second wave of round 1 done: show the Round2 banner, which Ronda2N1 hides, and clear
            // bloque1 for round 2's first wave.
            Round2.enabled = true;
            StartCoroutine(Ronda2N1());
            rondaNivel1 = 2;
            enemigo = 0;
            bloque1 = false;
        }
        if (rondaNivel1 == 2 && enemigo >= 15 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(Ronda2N1());

            bloque1 = true;
        }
        if (rondaNivel1 == 2 && enemigo >= 15 && bloque1 == true)
        {
            // After round 2's second wave comes stage 3, the boss. That stage ignores bloque1 and
            // ends only on a count of 50.
            rondaNivel1 = 3;
            enemigo = 0;
            StartCoroutine(bossN1());
            bloque1 = false;
        }
        // The three boss flags are raised outside this class. Each is cleared here as it is used,
        // so one raise lowers the Vida bar by exactly one VidaBoss step.
        if (Boss1.boss == true)
        {
            Boss1.boss = false;
            Vida.transform.position = new Vector2(Vida.transform.position.x, Vida.transform.position.y - VidaBoss);
        }
        if (Boss2.Boss == true)
        {
            Boss2.Boss = false;
            Vida.transform.position = new Vector2(Vida.transform.position.x, Vida.transform.position.y - VidaBoss);
        }
        if (Boss3.Boss == true)
        {
            Boss3.Boss = false;
            Vida.transform.position = new Vector2(Vida.transform.position.x, Vida.transform.position.y - VidaBoss);
        }
        // End of level 1. Setting rondaNivel1 to 0 stops every level-1 block. Score and both ammo
        // counters are saved so the next scene's Start can restore them.
        if (rondaNivel1 == 3 && enemigo >= 50)
        {
            NameBoss.enabled = false;
            Vida.SetActive(false);
            MarcadorVida.enabled = false;
            rondaNivel1 = 0;
            enemigo = 0;
            StartCoroutine(nextlevelOn());
            PlayerPrefs.SetInt("punt", entero);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("contbalas", cont);
            PlayerPrefs.SetInt("contbombas", cont2);
            PlayerPrefs.Save();
        }
        //Ronda nivel 2
        if (rondaNivel2 == 1 && enemigo >= 15 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(Ronda1N2());
            bloque1 = true;
        }
        if (rondaNivel2 == 1 && enemigo >= 15 && bloque1 == true)
        {
            StartCoroutine(Ronda2N2());
            rondaNivel2 = 2;
            enemigo = 0;
            Round2.enabled = true;
            bloque1 = false;
        }
        if (rondaNivel2 == 2 && enemigo >= 15 && bloque1 == false)
        {
            StartCoroutine(Ronda2N2());
            enemigo = 0;
            bloque1 = true;
        }
        if (rondaNivel2 == 2 && enemigo >= 15 && bloque1 == true)
        {
            StartCoroutine(Ronda3N2());
            rondaNivel2 = 3;
            enemigo = 0;
            Round3.enabled = true;
            bloque1 = false;
        }
        if (rondaNivel2 == 3 && enemigo >= 20 && bloque1 == false)
        {
            StartCoroutine(Ronda3N2());
            enemigo = 0;
            bloque1 = true;
        }
        if (rondaNivel2 == 3 && enemigo >= 20 && bloque1 == true)
        {
            StartCoroutine(bossN2());
            rondaNivel2 = 4;
            enemigo = 0;
            bloque1 = false;
        }
        // End of level 2: score, bullets and bombs are saved before the next-level image is shown.
        if (rondaNivel2 == 4 && enemigo >= 30)
        {
            enemigo = 0;
            rondaNivel2 = 0;
            PlayerPrefs.SetInt("punt", entero);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("contbalas", cont);
            PlayerPrefs.SetInt("contbombas", cont2);
            PlayerPrefs.Save();
            StartCoroutine(nextlevelOn());
        }
        //Ronda nivel 3
        if (rondaNivel3 == 1 && enemigo >= 25 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(Ronda1N3());
            bloque1 = true;
        }
        if (rondaNivel3 == 1 && enemigo >= 25 && bloque1 == true)
        {
            enemigo = 0;
            rondaNivel3 = 2;
            StartCoroutine(Ronda2N3());
            Round2.enabled = true;
            bloque1 = false;
        }
        if (rondaNivel3 == 2 && enemigo >= 25 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(Ronda2N3());
            bloque1 = true;
        }
        if (rondaNivel3 == 2 && enemigo >= 25 && bloque1 == true)
        {
            enemigo = 0;
            rondaNivel3 = 3;
            StartCoroutine(Ronda3N3());
            Round3.enabled = true;
            bloque1 = false;
        }
        if (rondaNivel3 == 3 && enemigo >= 25 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(Ronda3N3());
            bloque1 = true;
        }
        if (rondaNivel3 == 3 && enemigo >= 25 && bloque1 == true)
        {
            enemigo = 0;
            rondaNivel3 = 4;
            StartCoroutine(Ronda4N3());
            Round4.enabled = true;
            bloque1 = false;
        }
        if (rondaNivel3 == 4 && enemigo >= 25 && bloque1 == false)
        {
            enemigo = 0;
            StartCoroutine(Ronda4N3());
            bloque1 = true;
        }
        if (rondaNivel3 == 4 && enemigo >= 25 && bloque1 == true)
        {
            enemigo = 0;
            rondaNivel3 = 5;
            StartCoroutine(bossN3());
            bloque1 = false;
        }
        if (rondaNivel3 == 5 && enemigo >= 50)
        {
            // Only the two ammo counters are saved at this ending, so "punt" keeps the value
            // stored at the end of level 2.
            rondaNivel3 = 0;
            PlayerPrefs.SetInt("contbalas", cont);
            PlayerPrefs.SetInt("contbombas", cont2);
            PlayerPrefs.Save();
            StartCoroutine(nextlevelOn());
        }
        // CampoFuerza clears this flag before its first yield, and StartCoroutine runs a coroutine
        // up to its first yield right away. So each pickup spawns exactly one field.
        if (campofuerza == true)
        {
             StartCoroutine(CampoFuerza());
        }
        // Turns the death animation on, and cambiarestado turns it off after 0.35 s. Clearing
        // animnave here keeps the coroutine from being restarted every frame.
        if (animnave == true)
        {
            nave_animator.SetBool("muerteNave", true);
            animnave = false;
            StartCoroutine(cambiarestado());
        }
    }
    /// <summary>
    /// Spawns shotcampo at the ship's last recorded position with shotSpawn1's rotation. The
    /// 5-second wait comes after the spawn and delays nothing.
    /// </summary>
    IEnumerator CampoFuerza()
    {
        campofuerza = false;
        Instantiate(shotcampo, new Vector3(x, y, 0f), shotSpawn1.rotation);
        yield return new WaitForSeconds(5f);
    }
    /// <summary>
    /// Pickups are told apart by tag, and each one is destroyed after it is applied.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BalaDoble")
        {
            // Switching normal off means BotonDisparo fires only double shots until these 20 run
            // out.
            disparodoble = 20;
            doble = true;
            normal = false;
            Destroy(other.gameObject);
        }
        if (other.tag == "CampoFuerza")
        {
            // The force-field pickup also adds 15 normal shots, with no upper limit.
            cont=cont+15;
            campofuerza = true;
            Destroy(other.gameObject);
        }
        if (other.tag == "bomba")
        {
            bombas = true;
            // Bombs from pickups stop at 3. When cont2 is already 3, the pickup is still destroyed
            // but adds nothing.
            if (cont2 < 3) 
            {
                cont2++;
            }
            Destroy(other.gameObject);
        }
    }
    IEnumerator cambiarestado()
    {
        yield return new WaitForSeconds(0.35f);
        nave_animator.SetBool("muerteNave", false);
    }
    void FixedUpdate()     //Fisica de movimiento de la nave por medio del giroscopio del movil.
    {
        // The ship is moved twice in each step: Translate shifts it by the raw tilt value, then
        // the velocity is set from the same value times speed.
        transform.Translate(Input.acceleration.x, 0f, 0f);
        Vector3 movement = new Vector3(Input.acceleration.x, 0.0f, 0.0f);  
        rb.velocity = movement * speed;
        // Clamps x to the aspect-based bounds from Awake and y to the boundary's zMin and zMax,
        // and forces z to 0.
        rb.position = new Vector3(Mathf.Clamp(rb.position.x, Xmin, Xmax), Mathf.Clamp(rb.position.y, boundary.zMin, boundary.zMax), 0.0f);
        // Banks the ship against its sideways speed: a velocity.x of 2 with a tilt of 5 gives a
        // roll of -10 degrees about z.
        rb.rotation = Quaternion.Euler(0.0f, 0.0f, rb.velocity.x * -tilt);
    }
    /// <summary>
    /// Drops one pickup every 5 seconds for the life of the scene. Random.Range with int arguments
    /// excludes the upper bound, so caja runs from 0 to 14 and x is 0 or 1.
    /// </summary>
    IEnumerator RecargarBalas()
    {
        for (int i = 0; i < 10000000; i++)
        {
            yield return new WaitForSeconds(5);
            int caja = Random.Range(0,15);
            // This local x hides the static ship x inside the loop. It only picks the drop point:
            // 0 gives x 2.12, and 1 gives x -4.06, both at y -3.59.
            int x = Random.Range(0, 2);
            // Of the 15 caja values, 4 give Balas1 (0, 5, 6, 9), 3 give laser ammo (4, 10, 14), 3
            // give escudo (1, 7, 11), 4 give BalasDobles (2, 8, 12, 13) and 1 gives a bomb (3). So
            // every tick drops exactly one item, and a bomb comes up one time in 15.
            if (caja == 0 || caja == 5 || caja == 6 || caja == 9 || caja == 15)
            {
                if (x == 0)
                {
                    Instantiate(Balas1, new Vector3(2.12f, -3.59f, 0f), Balas1.transform.rotation);
                }
                if (x == 1)
                {
                    Instantiate(Balas1, new Vector3(-4.06f, -3.59f, 0f), Balas1.transform.rotation);
                }
            }
            if (caja == 4 || caja == 10 || caja == 14)
            {
                if (x == 0)
                {
                    Instantiate(BalasLaser1, new Vector3(2.12f, -3.59f, 0f), BalasLaser1.transform.rotation);

                }
                else
                {
                    Instantiate(BalasLaser1, new Vector3(-4.06f, -3.59f, 0f), BalasLaser1.transform.rotation);
                }
            }
            if (caja == 1 || caja == 7 || caja == 11)
            {
                if (x == 0)
                {
                    Instantiate(escudo, new Vector3(2.12f, -3.59f, 0f), escudo.transform.rotation);
                }
                else
                {
                    Instantiate(escudo, new Vector3(-4.06f, -3.59f, 0f), escudo.transform.rotation);
                }
            }
            if (caja == 2 || caja == 8 || caja == 12 || caja == 13)
            {
                if (x == 0)
                {
                    Instantiate(BalasDobles, new Vector3(2.12f, -3.59f, 0f), BalasDobles.transform.rotation);
                }
                else
                {
                    Instantiate(BalasDobles, new Vector3(-4.06f, -3.59f, 0f), BalasDobles.transform.rotation);
                }
            }
            if (caja == 3)
            {
                if (x == 0)
                {
                    Instantiate(disparoBomba, new Vector3(2.12f, -3.59f, 0f), disparoBomba.transform.rotation);
                }
                else
                {
                    Instantiate(disparoBomba, new Vector3(-4.06f, -3.59f, 0f), disparoBomba.transform.rotation);
                }
            }


        }
    }

    //Movimiento de los enemigos tipo H
    IEnumerator Serpientes()
    {
        yield return new WaitForSeconds(5);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente, serpiente.transform.position, serpiente.transform.rotation);
        yield return new WaitForSeconds(10);
    }
    /// <summary>
    /// The same seven-spawn chain for serpiente2, starting at 8 s, after the first chain has
    /// finished spawning at 6.2 s.
    /// </summary>
    IEnumerator Serpientes2()
    {
        yield return new WaitForSeconds(8f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(serpiente2, serpiente2.transform.position, serpiente2.transform.rotation);
        yield return new WaitForSeconds(12);
    }
    //Condiciones de la muerte de la nave y cambio de escena cuando se termina de jugar.
    IEnumerator Muerte()
    {
        yield return new WaitForSeconds(1f);
        if (MuerteNave == 3)
        {
            SceneManager.LoadScene("Scene_GameOver");
        }
        else
        {
            Debug.Log(MuerteNave);
            muerto = false;
            GameOver = false;

        }
    }
    //Corutinas de los disparos de las balas.
    IEnumerator disparo()
    {
        yield return new WaitForSeconds(1f);
    }
    /// <summary>
    /// Switches back to normal shooting two seconds after it starts.
    /// </summary>
    IEnumerator disparoslaser()
    {
        yield return new WaitForSeconds(2f);
        disparolaser = false;
        normal = true;
    }
    //Rondas de los niveles
    IEnumerator ronda1N1()
    {
        yield return new WaitForSeconds(1f);
        Round1.enabled = false;
        yield return new WaitForSeconds(0f);
        EnemigoF.disparoF = 0;
        EnemigoE.disparoE = 0;
        Serpiente.disparoH = 0;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        // E and F alternate across the columns, giving 9 enemigoE and 6 enemigoF per wave. Every
        // piece in these grids uses enemigoF's rotation.
        Instantiate(enemigoE, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);

    }
    /// <summary>
    /// The same grid after 2 s. The only change from round 1 is that Serpiente.disparoH is set to
    /// 1.
    /// </summary>
    IEnumerator Ronda2N1()
    {
        yield return new WaitForSeconds(2f);
        EnemigoF.disparoF = 0;
        EnemigoE.disparoE = 0;
        Serpiente.disparoH = 1;
        Round2.enabled = false;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        Instantiate(enemigoE, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// Shows the level banner and the boss UI, hides the banner after 2 s, then spawns enemigoBoss1
    /// at its prefab position one second later. The boss UI stays up until the level-1 ending in
    /// Update hides it.
    /// </summary>
    IEnumerator bossN1()
    {
        BossLevel1.enabled = true;
        NameBoss.enabled = true;
        Vida.SetActive(true);
        MarcadorVida.enabled = true;
        yield return new WaitForSeconds(2f);
        BossLevel1.enabled = false;
        yield return new WaitForSeconds(1);
        Instantiate(enemigoBoss1, enemigoBoss1.transform.position, enemigoBoss1.transform.rotation);
    }
    //Disparo con efectos de sonido, Disparo normal, Disparo Doble y Disparo Bomba
    public void BotonDisparo()
    {
        if (normal == true && cont > 0)
        {
            nextFire = Time.time + fireRate;
            simpleshotSound.Play();
            if (muerto == false)
            {
                Instantiate(shot, shotSpawn1.position + new Vector3(0f, 0.2f, 0f), shotSpawn1.rotation);
                cont--;
                StartCoroutine(disparo());
            }
        }
        // Example: after a pickup, 20 presses fire shotdoble. The 21st press finds disparodoble at
        // 0 and only switches back to normal, firing nothing, because the normal check above has
        // already run. The 22nd press fires a normal shot. Double shots never use up cont.
        if (doble == true)
        {
            if (disparodoble > 0)
            {
                nextFire = Time.time + fireRate;
                simpleshotSound.Play();
                if (muerto == false)
                {
                    Instantiate(shotdoble, shotSpawn1.position + new Vector3(0f, 0f, 0f), shotdoble.rotation);
                    disparodoble--;
                    StartCoroutine(disparo());
                }
            }
            else if (disparodoble <= 0)
            {
                normal = true;
                doble = false;
            }
        }
    }
    /// <summary>
    /// Fires shotbomba 0.15 to the right of shotSpawn1 and spends one bomb. With no bombs left, the
    /// press does nothing.
    /// </summary>
    public void BotonBomba()
    {
        if (cont2> 0)
        {
            nextFire = Time.time + fireRate;
            simpleshotSound.Play();
            if (muerto == false)
            {
                Instantiate(shotbomba, shotSpawn1.position + new Vector3(0.15f, 0f, 0f), shotSpawn1.rotation);
                cont2--;
                StartCoroutine(disparo());
            }
        }
    }
   
    //Movimiento de las rondas de los niveles y corrutinas.
    IEnumerator Ronda1N2()
    {
        yield return new WaitForSeconds(2f);
        Round1.enabled = false;
        yield return new WaitForSeconds(0f);
        EnemigoE.disparoE = 2;
        EnemigoF.disparoF = 2;
        Serpiente.disparoH = 1;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        Instantiate(enemigoE, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// Round 2 of level 2: the middle column becomes enemigoA, giving 6 E, 6 F and 3 A, and
    /// enemigoA's fire setting starts at 0.
    /// </summary>
    IEnumerator Ronda2N2()
    {
        yield return new WaitForSeconds(2f);
        EnemigoF.disparoF = 1;
        EnemigoE.disparoE = 1;
        Serpiente.disparoH = 1;
        EnemigoA.disparoA = 0;
        Round2.enabled = false;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        Instantiate(enemigoE, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// Adds a fourth row at y 0.92 and fills the grid as a checkerboard of enemigoA and enemigoF,
    /// 10 of each, 20 in all. EnemigoE.disparoE is not set here, so it keeps its last value.
    /// </summary>
    IEnumerator Ronda3N2()
    {
        yield return new WaitForSeconds(2f);
        EnemigoF.disparoF = 2;    
        Serpiente.disparoH = 2;
        EnemigoA.disparoA = 1;
        Round3.enabled = false;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        Instantiate(enemigoA, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoF, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoA, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoF, new Vector3(-5.6f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-0.79f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(4.01f, 0.92f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// The same sequence as bossN1, with the level-2 banner and enemigoBoss2.
    /// </summary>
    IEnumerator bossN2()
    {
        BossLevel2.enabled = true;
        NameBoss.enabled = true;
        Vida.SetActive(true);
        MarcadorVida.enabled = true;
        yield return new WaitForSeconds(2f);
        BossLevel2.enabled = false;
        yield return new WaitForSeconds(1);
        Instantiate(enemigoBoss2, enemigoBoss2.transform.position, enemigoBoss2.transform.rotation);
    }
    /// <summary>
    /// Level 3 grids have five rows, from y 6.08 down to 0.92, so each round places 25 enemies:
    /// here A, F and D mixed, plus both serpent chains.
    /// </summary>
    IEnumerator Ronda1N3()
    {
        yield return new WaitForSeconds(2f);
        EnemigoF.disparoF = 1;
        Serpiente.disparoH = 2;
        EnemigoA.disparoA = 1;
        EnemigoD.disparoD = 0;
        Round1.enabled = false;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        Instantiate(enemigoA, new Vector3(-5.6f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 6.08f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoD, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoF, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoA, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoF, new Vector3(-5.6f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(4.01f, 0.92f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// This round adds enemigoE to the mix and starts no serpent chains.
    /// </summary>
    IEnumerator Ronda2N3()
    {
        yield return new WaitForSeconds(2f);

        EnemigoF.disparoF = 2;
        EnemigoA.disparoA = 1;
        EnemigoD.disparoD = 1;
        EnemigoE.disparoE = 2;
        Round2.enabled = false;
        Instantiate(enemigoA, new Vector3(-5.6f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-3.17f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 6.08f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoE, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoD, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoF, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoA, new Vector3(-5.6f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(-3.17f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 0.92f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// Only enemigoA and enemigoD, plus both serpent chains. EnemigoF's fire setting is left as
    /// round 2 set it.
    /// </summary>
    IEnumerator Ronda3N3()
    {
        yield return new WaitForSeconds(2f);

        Serpiente.disparoH = 2;
        EnemigoA.disparoA = 2;
        EnemigoD.disparoD = 2;
        Round3.enabled = false;
        StartCoroutine(Serpientes());
        StartCoroutine(Serpientes2());
        Instantiate(enemigoA, new Vector3(-5.6f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 6.08f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoD, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoD, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoA, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoA, new Vector3(-5.6f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 0.92f, 0f), enemigoF.transform.rotation);

    }
    /// <summary>
    /// Mostly A, F and D with one E at the right of the second row, and no serpent chains.
    /// </summary>
    IEnumerator Ronda4N3()
    {
        yield return new WaitForSeconds(2f);
        EnemigoF.disparoF = 2;
        EnemigoA.disparoA = 1;
        EnemigoD.disparoD = 1;
        Round4.enabled = false;
        Instantiate(enemigoA, new Vector3(-5.6f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 6.08f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 6.08f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoF, new Vector3(-5.6f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-3.17f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-0.79f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 4.79f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoE, new Vector3(4.01f, 4.79f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoD, new Vector3(-5.6f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-0.79f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 3.5f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(4.01f, 3.5f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoD, new Vector3(-5.6f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(-3.17f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(1.74f, 2.21f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(4.01f, 2.21f, 0f), enemigoF.transform.rotation);

        Instantiate(enemigoA, new Vector3(-5.6f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(-3.17f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoD, new Vector3(-0.79f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoF, new Vector3(1.74f, 0.92f, 0f), enemigoF.transform.rotation);
        Instantiate(enemigoA, new Vector3(4.01f, 0.92f, 0f), enemigoF.transform.rotation);
    }
    /// <summary>
    /// The same sequence as bossN1, with the level-3 banner and enemigoBoss3.
    /// </summary>
    IEnumerator bossN3()
    {
        BossLevel3.enabled = true;
        NameBoss.enabled = true;
        Vida.SetActive(true);
        MarcadorVida.enabled = true;
        yield return new WaitForSeconds(2f);
        BossLevel3.enabled = false;
        yield return new WaitForSeconds(1);
        Instantiate(enemigoBoss3, enemigoBoss3.transform.position, enemigoBoss3.transform.rotation);
    }

    /// <summary>
    /// Flashes the nextlevel image for one second after a one-second delay. It loads no scene
    /// itself.
    /// </summary>
    IEnumerator nextlevelOn()
    {
        yield return new WaitForSeconds(1f);
        nextlevel.enabled = true;
        yield return new WaitForSeconds(1f);
        nextlevel.enabled = false;
    }

    //Referencias de los componenetes que se necesitan para que funcionen la rondas de los niveles
	public float speed;
	/// <summary>
	/// Degrees of roll per unit of sideways velocity in FixedUpdate.
	/// </summary>
	public float tilt;
	/// <summary>
	/// Only its zMin and zMax are read, and they serve as the ship's vertical limits.
	/// </summary>
	public Boundary boundary;
	public Rigidbody rb;
	public GameObject shot,shotserpiente;
    public GameObject Balas1, BalasLaser1, BalasDobles, escudo, disparoBomba;
    public GameObject serpiente, serpiente2;
    public GameObject enemigoA, enemigoB, enemigoC, enemigoD, enemigoE, enemigoF, enemigoH;
    public GameObject enemigoBoss1, enemigoBoss2, enemigoBoss3;
    /// <summary>
    /// shotcampo, shotdoble and shotbomba are Transforms handed to Instantiate as templates for the
    /// spawned shots.
    /// </summary>
    public Transform shotSpawn1, shotSpawn2, blasterSpawn, boomShotSpawn1, boomShotSpawn2, shotlaser, shotcampo,shotdoble, shotbomba;
    public static GameObject posNave;
	public float fireRate;
	private float nextFire;
	public Text texto;
	/// <summary>
	/// Normal shots left. It is static, so Start resets it and it is carried between levels through
	/// the "contbalas" key.
	/// </summary>
	public static int cont;
    public Text contadorBalas, contadorBombas;
    public static int DestruyeLadrillo1=0, DestruyeLadrillo2 = 0, DestruyeLadrillo3 = 0;
    public static bool enemigos3;
    public static int contador = 0;
    public static bool laser = false;
    public GameObject vida3, vida2, vida1;
    /// <summary>
    /// True from a counted death until Muerte finishes, and for good after the third death.
    /// </summary>
    bool muerto = false;
    /// <summary>
    /// Progress counter that Update compares with each stage's threshold and resets to 0 whenever
    /// one is reached.
    /// </summary>
    public static int enemigo;
    /// <summary>
    /// Score shown in texto, saved under "punt" at the end of levels 1 and 2 and read back in
    /// Start.
    /// </summary>
    public static int entero;
    public static int entero2;
    /// <summary>
    /// Raised to report a hit. Update turns it into at most one counted death per second.
    /// </summary>
    public static bool GameOver = false;
    public Animator nave_animator;
    /// <summary>
    /// Current stage of each level, counting from 1. A value of 0 means the level is not running or
    /// has ended.
    /// </summary>
    int rondaNivel1, rondaNivel2, rondaNivel3, rondaNivel4,rondaNivel5;
    public Image BossLevel1, BossLevel2, BossLevel3, Round1, Round2, Round3, Round4;
    public RawImage NameBoss, MarcadorVida;
    public GameObject Vida;
    /// <summary>
    /// Vertical step of the Vida bar per boss flag, set in Awake and raised for level 2 in Start.
    /// </summary>
    private float VidaBoss;
    private bool disparolaser = false;
    private bool doble = false, campofuerza =false, bombas = false;
    int displaser;
    public static float x, y;
    public static int level3, level4, level5, level2;
    public static bool propulsorNave;
    public static bool animnave = false;
    /// <summary>
    /// False during a round's first wave and true during its second. It is shared by all three
    /// levels, since only one runs per scene.
    /// </summary>
    bool bloque1 = false;
    public Image nextlevel;
}
