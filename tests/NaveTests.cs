/*
 * Checks the player's ship: how each level starts from saved counts and fills its first wave, what
 * firing and bombing cost, what pickups give, how tilt moves the ship within a
 * screen-width-dependent edge, and where pickups drop. Saved values are set through PlayerPrefs
 * before Cargar reads them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NaveTests : Partida
{
    [Theory]
    [InlineData("Scene_Game", 1.1f, " 0", 9, 6, 0, 0)]
    [InlineData("Level2", 2.1f, " 70", 9, 6, 0, 0)]
    [InlineData("Level3", 2.1f, " 70", 0, 8, 9, 8)]
    public void UnNivelEmpiezaConSuCartelYSuPrimeraOleada(string escena, float espera, string puntos, int e, int f, int a, int d)
    {
        // Saved counts are set before the load that reads them.
        PlayerPrefs.SetInt("punt", 70);
        PlayerPrefs.SetInt("contbalas", 12);
        PlayerPrefs.SetInt("contbombas", 1);
        Cargar(escena);
        Assert.True(nave.Round1.enabled);
        // Scene_Game starts its score at " 0", while later levels show the saved 70. Bullets and
        // bombs come from the saved counts in every level.
        Assert.Equal((puntos, " 12", " 1"), (nave.texto.text, nave.contadorBalas.text, nave.contadorBombas.text));
        PlayerLoop.Run(espera);
        Assert.False(nave.Round1.enabled);
        // First waves: Scene_Game and Level2 give 9 E and 6 F; Level3 gives 9 A, 8 D and 8 F.
        Assert.Equal((e, f, a, d), (Vivos<EnemigoE>(), Vivos<EnemigoF>(), Vivos<EnemigoA>(), Vivos<EnemigoD>()));
    }

    [Fact]
    public void UnaPrimeraPartidaTiene20BalasY2BombasYCadaDisparoCuestaUnaBala()
    {
        Cargar("Scene_Game");
        // Starting counts are 20 bullets and 2 bombs.
        Assert.Equal((" 20", " 2"), (nave.contadorBalas.text, nave.contadorBombas.text));
        Hacer("fire", "wait 0.02");
        Assert.Equal(" 19", nave.contadorBalas.text);
        Assert.Single(PlayerLoop.Objects, o => o.tag == "Bala");

        PlayerPrefs.SetInt("contbalas", 0);
        Cargar("Scene_Game");
        Hacer("fire", "wait 0.02");
        Assert.Equal(" 0", nave.contadorBalas.text);
        // With 0 saved bullets, a fire spends nothing and spawns nothing.
        Assert.DoesNotContain(PlayerLoop.Objects, o => o.tag == "Bala");
    }

    [Fact]
    public void TrasLaBalaDobleVienen20DisparosDoblesYLuegoLosNormales()
    {
        Cargar("Scene_Game");
        Crear(nave.BalasDobles);
        Hacer("touch Nave BalaDoble");
        for (int i = 0; i < 21; i++)
            Hacer("fire");
        Hacer("wait 0.02");
        // Twenty-one fires after the pickup leave 20 double shots and the bullet counter
        // untouched.
        Assert.Equal((20, " 20"), (Vivos("shotdoble(Clone)"), nave.contadorBalas.text));
        Hacer("fire", "wait 0.02");
        // The next fire is a normal one and costs a bullet.
        Assert.Equal((20, " 19"), (Vivos("shotdoble(Clone)"), nave.contadorBalas.text));
    }

    [Fact]
    public void UnaBombaCuestaUnaBombaYSinBombasNoHay()
    {
        Cargar("Scene_Game");
        Hacer("bomb", "bomb", "bomb", "wait 0.02");
        // Three bombs with two in stock give two bombs and a counter of 0.
        Assert.Equal((" 0", 2), (nave.contadorBombas.text, PlayerLoop.Objects.Count(o => o.tag == "Bomba")));
    }

    [Fact]
    public void LasRecargasDanBalasCampoDeFuerzaYBombasHastaTres()
    {
        Cargar("Scene_Game");
        Crear(nave.escudo);
        Crear(nave.disparoBomba);
        Crear(nave.disparoBomba);
        Hacer("tilt 0.1", "wait 0.1", "touch Nave CampoFuerza", "touch Nave bomba", "touch Nave bomba", "wait 0.02");
        // The shield adds 15 bullets (20 to 35). The two bomb pickups take 2 to 3, not 4.
        Assert.Equal((" 35", " 3"), (nave.contadorBalas.text, nave.contadorBombas.text));
        var campo = Assert.Single(PlayerLoop.Objects, o => o.name == "shotcampo(Clone)");
        // The force field is placed at the ship's x.
        Assert.Equal(nave.transform.position.x, campo.transform.position.x, 1);
        // Pickups are consumed on touch.
        Assert.DoesNotContain(PlayerLoop.Objects, o => o.tag == "CampoFuerza" || o.tag == "bomba");
    }

    [Fact]
    public void LaInclinacionMueveLaNaveHastaElBordeDeLaPantalla()
    {
        Cargar("Scene_Game");
        Hacer("tilt 0.1", "wait 0.2");
        // Tilt 0.1 for 0.2 s moves the ship 1 unit, about 0.1 per frame.
        Assert.Equal(1f, nave.transform.position.x, 3);
        Hacer("tilt 0.5", "wait 1");
        Assert.Equal(9.5f, nave.transform.position.x, 3);

        Screen.width = 1440;
        Cargar("Scene_Game");
        Hacer("tilt -0.5", "wait 1");
        // The edge scales with width: 9.5 × 1440 / 1920 = 7.125.
        Assert.Equal(-7.125f, nave.transform.position.x, 3);

        nave.transform.position = new Vector3(0f, -3f, 0f);
        Hacer("wait 0.1");
        // Tilt moves only x, so a y set by hand is kept.
        Assert.Equal(-3f, nave.transform.position.y, 3);
    }

    [Fact]
    public void CadaCincoSegundosCaeUnaRecargaEnUnoDeLosDosPuntos()
    {
        var recargas = new[] { "Balas1(Clone)", "BalasLaser1(Clone)", "escudo(Clone)", "BalasDobles(Clone)", "disparoBomba(Clone)" };
        Cargar("Scene_Game");
        PlayerLoop.Run(4.9f);
        Assert.DoesNotContain(PlayerLoop.Objects, o => recargas.Contains(o.name));
        PlayerLoop.Run(5.2f);
        var caidas = PlayerLoop.Objects.Where(o => recargas.Contains(o.name)).ToList();
        Assert.Equal(2, caidas.Count);
        // By 10.1 s two pickups have dropped, each at one of the two fixed points.
        Assert.All(caidas, o => Assert.Contains((o.transform.position.x, o.transform.position.y), new[] { (2.12f, -3.59f), (-4.06f, -3.59f) }));
    }
}
