/*
 * Checks enemies through the Partida helpers: what a hit scores and when the enemy leaves, that a
 * bomb counts once, how each enemy steps and fires at each difficulty, snake trains, and how three
 * hits on the ship end the game. Time moves by PlayerLoop.Run and the wait commands, in 0.02 s
 * frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EnemigosTests : Partida
{
    [Fact]
    public void UnEnemigoAlcanzadoMuereSuenaYDaSusPuntos()
    {
        Cargar("Scene_Game");
        // By 1.1 s the first wave of Scene_Game is in place.
        PlayerLoop.Run(1.1f);
        var enemigo = Escena.Buscar("EnemigoF");
        Hacer("fire", "touch EnemigoF Bala");
        Assert.True(enemigo.GetComponent<Animator>().GetBool("MuerteF"));
        Assert.True(enemigo.GetComponent<AudioSource>().isPlaying);
        // Points and the kill count as soon as the touch lands, before the enemy is removed.
        Assert.Equal((10, 1), (Nave.entero, Nave.enemigo));
        Hacer("wait 0.02");
        // One frame later the bullet is gone.
        Assert.DoesNotContain(PlayerLoop.Objects, o => o.tag == "Bala");
        Hacer("wait 0.5");
        // The enemy goes once its 0.5 s death delay has run.
        Assert.DoesNotContain(enemigo, PlayerLoop.Objects);

        var otro = Escena.Buscar("EnemigoE");
        Hacer("bomb", "touch EnemigoE Bomba");
        Assert.True(otro.GetComponent<Animator>().GetBool("MuerteE"));
        // A bomb adds 5 and one kill, so the totals are 10 + 5 and 2.
        Assert.Equal((15, 2), (Nave.entero, Nave.enemigo));
        // 0.52 leaves a frame after the 0.5 s delay for the end-of-frame removal.
        Hacer("wait 0.52");
        Assert.DoesNotContain(otro, PlayerLoop.Objects);
    }

    // A bomb, then a bomb and a shot before it is gone: one kill, the bomb's points.
    [Theory]
    [InlineData("enemigoA")] [InlineData("enemigoB")] [InlineData("enemigoC")] [InlineData("enemigoD")]
    [InlineData("enemigoE")] [InlineData("enemigoF")] [InlineData("serpiente")]
    public void UnEnemigoAlcanzadoPorUnaBombaSoloCuentaUnaVez(string prefab)
    {
        Cargar("Prueba");
        // Reads the named prefab from Nave's public field and places it at y = 4.
        var enemigo = Crear((GameObject)typeof(Nave).GetField(prefab).GetValue(nave), 0f, 4f);
        var bomba = Crear(nave.shotbomba.gameObject).GetComponent<Collider>();
        int bajas = Nave.enemigo;
        enemigo.SendMessage("OnTriggerEnter", bomba);
        enemigo.SendMessage("OnTriggerEnter", bomba);
        Disparar(enemigo);
        // The two bombs and the shot land before removal, yet only the first bomb scores. Points
        // are checked as 5 because loading Prueba leaves them at 0.
        Assert.Equal((5, bajas + 1), (Nave.entero, Nave.enemigo));
    }

    // Steps are 0.5 across and 0.2 down, one a second, with a pause of 2 s at 0, 1 s at 1 (none for A), none at 2.
    [Theory]
    [InlineData('A', 0, 2)] [InlineData('A', 1, 6)] [InlineData('A', 2, 6)]
    [InlineData('B', 0, 2)] [InlineData('B', 1, 3)] [InlineData('B', 2, 6)]
    [InlineData('C', 0, 2)] [InlineData('C', 1, 3)] [InlineData('C', 2, 6)]
    [InlineData('D', 0, 2)] [InlineData('D', 1, 3)] [InlineData('D', 2, 6)]
    [InlineData('E', 0, 2)] [InlineData('E', 1, 3)] [InlineData('E', 2, 6)]
    [InlineData('F', 0, 2)] [InlineData('F', 1, 3)] [InlineData('F', 2, 6)]
    public void UnEnemigoSeMueveYDisparaSegunSuDificultad(char letra, int dificultad, int pasos)
    {
        Cargar("Prueba");
        // Sets the static difficulty field of EnemigoA to EnemigoF before the clone starts.
        typeof(Nave).Assembly.GetType("Enemigo" + letra).GetField("disparo" + letra).SetValue(null, dificultad);
        var enemigo = Crear((GameObject)typeof(Nave).GetField("enemigo" + letra).GetValue(nave), 0f, 4f);
        PlayerLoop.Run(6.1f);
        // The height gives the step count: difficulty 1 gives 3 steps for most, and 6 for A.
        Assert.Equal(4f - 0.2f * pasos, enemigo.transform.position.y, 3);
        PlayerLoop.Run(14f);
        // By 20.1 s, every difficulty above 0 has fired at least once.
        Assert.Equal(dificultad > 0, Vivos<BalaEnemigo>() > 0);
    }

    [Fact]
    public void UnaRondaTraeDosTrenesDeSieteSerpientesQueCruzanLaPantalla()
    {
        Cargar("Scene_Game");
        PlayerLoop.Run(11f);
        var izquierda = PlayerLoop.Objects.Where(o => o.name == "serpiente(Clone)").ToList();
        var derecha = PlayerLoop.Objects.Where(o => o.name == "serpiente2(Clone)").ToList();
        // Seven of each train by 11 s, with no enemy shot fired yet.
        Assert.Equal((7, 7), (izquierda.Count, derecha.Count));
        Assert.True(izquierda[0].transform.position.x > -9f && derecha[0].transform.position.x < 9f);
        Assert.Equal(0, Vivos<BalaEnemigo>());
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, 3)]
    [InlineData(2, 6)]
    public void UnaSerpienteAvanzaDisparaYSaleSegunSuDificultad(int dificultad, int pasos)
    {
        Cargar("Prueba");
        // Must be set before Crear, since Start reads it once.
        Serpiente.disparoH = dificultad;
        var serpiente = Crear(nave.serpiente2, 9f, 6f);
        // At 6.5 s, with steps at 1, 4 / 1, 3, 5 / 1 to 6 s, that is 2, 3 or 6 steps leftward from
        // x = 9.
        PlayerLoop.Run(6.5f);
        Assert.Equal(9f - 0.5f * pasos, serpiente.transform.position.x, 3);
        Assert.Equal(6f - 0.2f * pasos, serpiente.transform.position.y, 3);
        PlayerLoop.Run(13.6f);
        // By 20.1 s, difficulty 1 (first shot at 5 to 8 s) and 2 (2 to 4 s) have fired; 0 never
        // fires.
        Assert.Equal(dificultad > 0, Vivos<BalaEnemigo>() > 0);
        PlayerLoop.Run(20f);
        // Within 40.1 s, only the one-step-a-second pace has walked out of range.
        Assert.Equal(dificultad < 2, PlayerLoop.Objects.Contains(serpiente));
    }

    [Fact]
    public void UnaSerpienteAlcanzadaMuereYCuenta()
    {
        Cargar("Scene_Game");
        // The snakes are on screen by 7 s.
        PlayerLoop.Run(7f);
        var serpiente = Escena.Buscar("Serpiente");
        Hacer("fire", "touch Serpiente Bala");
        Assert.True(serpiente.GetComponent<Animator>().GetBool("MuerteH"));
        Assert.Equal((10, 1), (Nave.entero, Nave.enemigo));
        Hacer("wait 0.52");
        Assert.DoesNotContain(serpiente, PlayerLoop.Objects);
    }

    [Fact]
    public void CadaGolpeQuitaUnaVidaYElTerceroAcabaLaPartida()
    {
        Cargar("Scene_Game");
        PlayerLoop.Run(1.1f);
        Crear(nave.shotserpiente);
        Hacer("touch BalaEnemigo Nave", "wait 0.02");
        // The first hit hides the third life icon and starts the ship's death animation.
        Assert.Equal((false, true, true), (nave.vida3.activeSelf, nave.vida2.activeSelf, nave.nave_animator.GetBool("muerteNave")));
        Assert.Equal(0, Vivos<BalaEnemigo>());
        Hacer("wait 0.4");
        // The animation flag is cleared again within about 0.4 s.
        Assert.False(nave.nave_animator.GetBool("muerteNave"));
        Hacer("wait 0.7", "touch EnemigoF Nave", "wait 1.1");
        // The second hit takes the second icon, and the game goes on.
        Assert.Equal((false, true, "Scene_Game"), (nave.vida2.activeSelf, nave.vida1.activeSelf, SceneManager.GetActiveScene().name));
        Hacer("touch EnemigoF Nave", "wait 0.02");
        Assert.False(nave.vida1.activeSelf);
        Hacer("wait 1");
        // The third hit takes the last icon, and a second later the game-over scene loads.
        Assert.Equal("Scene_GameOver", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LaNaveNoDisparaElSegundoTrasUnGolpe()
    {
        Cargar("Scene_Game");
        PlayerLoop.Run(1.1f);
        Hacer("touch EnemigoF Nave", "wait 0.5", "fire", "wait 0.6", "fire", "wait 0.02");
        // A fire 0.5 s after the hit spends nothing; the one 1.1 s after it spends a bullet and
        // leaves one shot.
        Assert.Equal((" 19", 1), (nave.contadorBalas.text, PlayerLoop.Objects.Count(o => o.tag == "Bala")));
    }

    [Fact]
    public void UnEnemigoQueLlegaAbajoAcabaLaPartida()
    {
        Cargar("Scene_Game");
        PlayerLoop.Run(1.1f);
        Escena.Ejecutar("touch EnemigoE GameOver");
        Assert.Equal("Scene_GameOver", SceneManager.GetActiveScene().name);
        // Loading the game-over scene ends every object of the old one.
        Assert.Empty(PlayerLoop.Objects);
    }
}
