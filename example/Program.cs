// Plays the host's part, what Unity and the device would do, and no more: lays out what a level's
// scene file would hold (blank placeholders, no art), runs the player loop, and turns typed lines
// into the player's input and the contacts that physics would report. One status line a command.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// With no argument the scene is named Scene_Game; the name only shows in the status line, since
// Cargar builds the same objects for any name.
Escena.Cargar(args.Length > 0 ? args[0] : "Scene_Game");
string linea;
// Reads until standard input ends, so a piped file of commands runs through and the program then
// exits.
while ((linea = Console.ReadLine()) != null)
    Console.WriteLine(Escena.Ejecutar(linea));

public static class Escena
{
    /// <summary>
    /// The ship built by Cargar; Ejecutar and Estado read and drive it, so Cargar must run before
    /// either.
    /// </summary>
    public static Nave nave;
    /// <summary>
    /// The banner images, kept so that Estado can list the enabled ones by name.
    /// </summary>
    static Behaviour[] carteles;

    public static Nave Cargar(string nombre)
    {
        // Loading first ends the objects of any earlier scene, so a second Cargar starts from an
        // empty scene instead of adding a second ship.
        SceneManager.LoadScene(nombre);
        var go = new GameObject("Nave") { tag = "Nave" };
        go.transform.position = new Vector3(0f, -4f, 0f);
        go.AddComponent<Collider>();
        nave = go.AddComponent<Nave>();
        nave.rb = go.AddComponent<Rigidbody>();
        nave.nave_animator = go.AddComponent<Animator>();
        nave.simpleshotSound = go.AddComponent<AudioSource>();
        nave.laserSound = go.AddComponent<AudioSource>();
        nave.m_controlType = Nave.ControlType.Mobile;
        nave.speed = 10f;
        nave.tilt = 4f;
        nave.fireRate = 0.25f;
        nave.boundary = new Boundary { xMin = -9.5f, xMax = 9.5f, zMin = -4f, zMax = 4f };
        // Every spawn point is the ship's own transform, so all of them stand where the ship is.
        nave.shotSpawn1 = nave.shotSpawn2 = nave.blasterSpawn = nave.boomShotSpawn1 = nave.boomShotSpawn2 = go.transform;

        // Score and ammo counters start enabled and empty; Estado prints whatever text the game
        // writes into them.
        nave.texto = Ui<Text>("texto", true);
        nave.contadorBalas = Ui<Text>("contadorBalas", true);
        nave.contadorBombas = Ui<Text>("contadorBombas", true);
        nave.vida1 = new GameObject("vida1");
        nave.vida2 = new GameObject("vida2");
        nave.vida3 = new GameObject("vida3");
        nave.Vida = new GameObject("Vida");
        // Estado prints this y as vida, so it reads vida=240.0 until the game moves the object.
        nave.Vida.transform.position = new Vector3(0f, 240f, 0f);
        nave.Vida.SetActive(false);
        // Each assignment fills the ship's field and puts the same component in the array; all
        // start disabled, so carteles=[] stays empty until the game enables one.
        carteles = new Behaviour[]
        {
            nave.Round1 = Ui<Image>("Round1", false), nave.Round2 = Ui<Image>("Round2", false),
            nave.Round3 = Ui<Image>("Round3", false), nave.Round4 = Ui<Image>("Round4", false),
            nave.BossLevel1 = Ui<Image>("BossLevel1", false), nave.BossLevel2 = Ui<Image>("BossLevel2", false),
            nave.BossLevel3 = Ui<Image>("BossLevel3", false), nave.nextlevel = Ui<Image>("nextlevel", false),
            nave.NameBoss = Ui<RawImage>("NameBoss", false), nave.MarcadorVida = Ui<RawImage>("MarcadorVida", false)
        };

        // One enemy-shot prefab, shared by every enemy below and by the ship's shotserpiente
        // field, so any clone of it carries BalaEnemigo.
        var disparo = Prefab("disparoEnemigo");
        disparo.AddComponent<BalaEnemigo>();
        nave.shotserpiente = disparo;
        nave.enemigoA = Enemigo<EnemigoA>("enemigoA", disparo);
        nave.enemigoB = Enemigo<EnemigoB>("enemigoB", disparo);
        nave.enemigoC = Enemigo<EnemigoC>("enemigoC", disparo);
        nave.enemigoD = Enemigo<EnemigoD>("enemigoD", disparo);
        nave.enemigoE = Enemigo<EnemigoE>("enemigoE", disparo);
        nave.enemigoF = Enemigo<EnemigoF>("enemigoF", disparo);
        // enemigoH and serpiente are one prefab; serpiente and serpiente2 stand at opposite top
        // corners, x = -9 and x = 9.
        nave.enemigoH = nave.serpiente = Enemigo<Serpiente>("serpiente", disparo);
        nave.serpiente.transform.position = new Vector3(-9f, 6f, 0f);
        nave.serpiente2 = Enemigo<Serpiente>("serpiente2", disparo);
        nave.serpiente2.transform.position = new Vector3(9f, 6f, 0f);
        nave.enemigoBoss1 = Prefab("enemigoBoss1");
        nave.enemigoBoss1.AddComponent<Boss1>();
        nave.enemigoBoss2 = Prefab("enemigoBoss2");
        nave.enemigoBoss2.AddComponent<Boss2>();
        nave.enemigoBoss3 = Prefab("enemigoBoss3");
        nave.enemigoBoss3.AddComponent<Boss3>();
        foreach (var boss in new[] { nave.enemigoBoss1, nave.enemigoBoss2, nave.enemigoBoss3 })
            boss.transform.position = new Vector3(0f, 6f, 0f);

        // These tags are what collision scripts test: Boss1 and Boss2 score on Bala, Laser and
        // Bomba and destroy only Bala; Instantiate copies the tag to each clone.
        nave.shot = Prefab("shot", "Bala");
        nave.shotdoble = Prefab("shotdoble", "Bala").transform;
        nave.shotbomba = Prefab("shotbomba", "Bomba").transform;
        nave.shotlaser = Prefab("shotlaser", "Laser").transform;
        nave.shotcampo = Prefab("shotcampo").transform;
        nave.BalasDobles = Prefab("BalasDobles", "BalaDoble");
        nave.escudo = Prefab("escudo", "CampoFuerza");
        nave.disparoBomba = Prefab("disparoBomba", "bomba");
        nave.Balas1 = Prefab("Balas1");
        nave.BalasLaser1 = Prefab("BalasLaser1");

        // A live scene object, not a prefab, tagged GameOver, with a collider so touch can name it
        // by its tag and hand its collider over.
        var fondo = new GameObject("GameOver") { tag = "GameOver" };
        fondo.transform.position = new Vector3(0f, -5f, 0f);
        fondo.AddComponent<Collider>();
        return nave;
    }

    /// <summary>
    /// Makes a live UI object; enabled decides whether Estado lists it among the carteles.
    /// </summary>
    static T Ui<T>(string nombre, bool enabled) where T : Behaviour, new()
    {
        var ui = new GameObject(nombre).AddComponent<T>();
        ui.enabled = enabled;
        return ui;
    }

    /// <summary>
    /// Prefabs are not live: Buscar and Estado don't see them and their components get no Awake
    /// until cloned. The collider is added so every clone has one for touch to hand over.
    /// </summary>
    static GameObject Prefab(string nombre, string tag = "Untagged")
    {
        var go = PlayerLoop.Prefab(nombre, tag);
        go.AddComponent<Collider>();
        return go;
    }

    // The enemy's fields as its prefab would hold them: its shots, its own place and its own Animator.
    static GameObject Enemigo<T>(string nombre, GameObject disparo) where T : MonoBehaviour, new()
    {
        var go = Prefab(nombre);
        var script = go.AddComponent<T>();
        go.AddComponent<AudioSource>();
        // shot, shotD and shotI are set only where T declares them; a field T lacks is skipped by
        // the null check.
        foreach (var campo in new[] { "shot", "shotD", "shotI" })
            typeof(T).GetField(campo)?.SetValue(script, disparo);
        // These two fields must exist on T, or GetField returns null and SetValue throws.
        // Instantiate maps this transform and Animator to the clone's own, so each clone's fields
        // point at itself rather than at the prefab.
        typeof(T).GetField("shotSpawnEnemies").SetValue(script, go.transform);
        typeof(T).GetField("m_animator").SetValue(script, go.AddComponent<Animator>());
        return go;
    }

    // A live object by its script or its tag: the first, or the n-th.
    public static GameObject Buscar(string nombre, int n = 1) => PlayerLoop.Objects
        .Where(o => o.tag == nombre || o.GetComponent<MonoBehaviour>()?.GetType().Name == nombre)
        .Skip(n - 1).FirstOrDefault();

    /// <summary>
    /// Runs one command (wait s, tilt x, fire, bomb, touch a b [n]) and returns the status line, or
    /// a short message when the command is unknown or touch finds no live object.
    /// </summary>
    public static string Ejecutar(string linea)
    {
        // A blank line leaves no first word; the null falls to default and is reported as unknown.
        var p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (p.FirstOrDefault())
        {
            case "wait":
                // Invariant culture makes 0.5 parse with a dot whatever the machine's locale.
                PlayerLoop.Run(float.Parse(p[1], CultureInfo.InvariantCulture));
                break;
            case "tilt":
                // Only x is set: tilt -0.3 gives (-0.3, 0, 0).
                Input.acceleration = new Vector3(float.Parse(p[1], CultureInfo.InvariantCulture), 0f, 0f);
                break;
            case "fire":
                nave.BotonDisparo();
                break;
            case "bomb":
                nave.BotonBomba();
                break;
            case "touch":
                // The optional fourth word picks the n-th match of the first name only: touch
                // Serpiente Bala 2 pairs the second live Serpiente with the first Bala. An n of 0
                // or less skips nothing and acts as 1.
                var a = Buscar(p[1], p.Length > 3 ? int.Parse(p[3]) : 1);
                var b = Buscar(p[2]);
                if (a == null || b == null)
                    return "no live " + (a == null ? p[1] : p[2]);
                // Both sides get the message, as physics reports a contact to each. Destroy waits
                // for the end of the frame, so b still gets its call even when a's handler
                // destroyed it; touch Boss1 Bala adds 10 to Nave.entero and removes the bullet.
                a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
                b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
                break;
            default:
                return "unknown command: " + linea;
        }
        // Every recognized command, fire and bomb included, answers with the full status.
        return Estado();
    }

    public static string Estado()
    {
        // Counts live objects by their first script's type, leaving out the ship and objects with
        // no script such as the UI and the GameOver floor, e.g. vivos=[EnemigoA:2 BalaEnemigo:1].
        var vivos = PlayerLoop.Objects.Select(o => o.GetComponent<MonoBehaviour>()).Where(s => s != null && !(s is Nave))
            .GroupBy(s => s.GetType().Name).Select(g => g.Key + ":" + g.Count());
        // vidas counts the three life icons still active; x is the ship's position and vida the y
        // of the Vida object.
        return string.Format(CultureInfo.InvariantCulture,
            "t={0:0.00} {1} puntos={2} balas={3} bombas={4} vidas={5} carteles=[{6}] vivos=[{7}] x={8:0.00} vida={9:0.0}",
            Time.time, SceneManager.GetActiveScene().name, nave.texto.text.Trim(), nave.contadorBalas.text.Trim(),
            nave.contadorBombas.text.Trim(), new[] { nave.vida1, nave.vida2, nave.vida3 }.Count(v => v.activeSelf),
            string.Join(" ", carteles.Where(c => c.enabled).Select(c => c.gameObject.name)), string.Join(" ", vivos),
            nave.transform.position.x, nave.Vida.transform.position.y);
    }
}
