using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does, on a prefs file of its own, emptied, and a fixed seed.
public abstract class Partida
{
    /// <summary>
    /// Tests share static state (PlayerLoop, Nave's statics, one prefs file), which is why they
    /// must run one at a time.
    /// </summary>
    protected static readonly string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nave-tests.prefs");
    protected Nave nave;

    protected Partida()
    {
        PlayerPrefs.path = prefs;
        PlayerPrefs.DeleteAll();
        // A fixed seed makes the shot waits and drop points the same on every run.
        Random.InitState(7);
        Screen.width = 1920;
        Screen.height = 1080;
        Input.acceleration = new Vector3(0f, 0f, 0f);
        // entero is static and outlives a scene, so score checks rely on this reset.
        Nave.entero = 0;
    }

    protected void Cargar(string escena)
    {
        nave = Escena.Cargar(escena);
        // One frame so that Start has run before the test looks at the scene.
        PlayerLoop.Run(0.02f);
    }

    protected static void Hacer(params string[] lineas)
    {
        foreach (var linea in lineas)
            Assert.StartsWith("t=", Escena.Ejecutar(linea));
    }

    protected static int Vivos<T>() where T : Component => PlayerLoop.Objects.Count(o => o.GetComponent<T>() != null);

    protected static int Vivos(string nombre) => PlayerLoop.Objects.Count(o => o.name == nombre);

    protected static GameObject Crear(GameObject prefab, float x = 0f, float y = 0f) =>
        Object.Instantiate(prefab, new Vector3(x, y, 0f), prefab.transform.rotation);

    // A shot of the ship's touching the object, as physics would report it.
    protected void Disparar(GameObject objetivo)
    {
        objetivo.SendMessage("OnTriggerEnter", Crear(nave.shot).GetComponent<Collider>());
    }

    // Plays a level's waves, each shot down as it comes; returns the banner that each wave's end brings up.
    protected string Rondas(string escena, int[] oleadas)
    {
        Cargar(escena);
        var carteles = new List<string>();
        foreach (int n in oleadas)
        {
            PlayerLoop.Run(2.1f);
            // This counts an object by its first MonoBehaviour, whose type name must start with
            // Enemigo.
            var enemigos = PlayerLoop.Objects.Where(o => o.GetComponent<MonoBehaviour>()?.GetType().Name.StartsWith("Enemigo") == true).ToList();
            Assert.Equal(n, enemigos.Count);
            enemigos.ForEach(Disparar);
            PlayerLoop.Run(0.02f);
            // Takes the first banner that is enabled, in this order, or "-" if none is.
            carteles.Add(new Behaviour[] { nave.Round2, nave.Round3, nave.Round4, nave.BossLevel1, nave.BossLevel2, nave.BossLevel3 }
                .FirstOrDefault(c => c.enabled)?.gameObject.name ?? "-");
        }
        return string.Join(" ", carteles);
    }
}
