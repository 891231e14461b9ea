/*
 * Checks level progress: rounds advance by kills until the boss appears, bosses fall after a set
 * number of hits while a health bar drops, and the next-level sign shows and hides. Level 1 saves
 * its score and counts, and Level 2 loads them from the prefs file.
 */
using UnityEngine;
using Xunit;

public class NivelesTests : Partida
{
    [Theory]
    [InlineData("Scene_Game", "- Round2 - BossLevel1", new[] { 15, 15, 15, 15 })]
    [InlineData("Level2", "- Round2 - Round3 - BossLevel2", new[] { 15, 15, 15, 15, 20, 20 })]
    [InlineData("Level3", "- Round2 - Round3 - Round4 - BossLevel3", new[] { 25, 25, 25, 25, 25, 25, 25, 25 })]
    public void UnNivelPasaSusRondasPorBajasHastaElJefe(string escena, string carteles, int[] oleadas)
    {
        // Rondas plays each wave with the given kill counts and returns the round signs shown, in
        // order.
        Assert.Equal(carteles, Rondas(escena, oleadas));
        // Reaching the boss shows its name, health bar and marker.
        Assert.True(nave.NameBoss.enabled && nave.MarcadorVida.enabled && nave.Vida.activeSelf);
    }

    [Fact]
    public void ElJefeDelNivel1CaeA50GolpesYElNivel2EmpiezaConLoGuardado()
    {
        Rondas("Scene_Game", new[] { 15, 15, 15, 15 });
        Hacer("fire", "bomb", "wait 3.1");
        var jefe = Escena.Buscar("Boss1");
        float vida = nave.Vida.transform.position.y;
        for (int i = 1; i <= 50; i++)
        {
            Assert.Contains(jefe, PlayerLoop.Objects);
            Disparar(jefe);
            PlayerLoop.Run(0.02f);
            // Each hit lowers the bar by 4.7, so after hit i it sits 4.7 × i below its start.
            Assert.Equal(vida - 4.7f * i, nave.Vida.transform.position.y, 2);
        }
        Assert.DoesNotContain(jefe, PlayerLoop.Objects);
        // The 50th hit removes the boss and hides all three.
        Assert.False(nave.NameBoss.enabled || nave.MarcadorVida.enabled || nave.Vida.activeSelf);
        PlayerLoop.Run(1f);
        Assert.True(nave.nextlevel.enabled);
        PlayerLoop.Run(1f);
        // The next-level sign appears a second later and is gone a second after that.
        Assert.False(nave.nextlevel.enabled);

        // One bullet and one bomb were spent at the boss, so 19 and 1 are carried over.
        var resultado = (" " + Nave.entero, " 19", " 1");
        // Resetting the path drops the cached values, so Level2 reads what was written to the
        // file.
        PlayerPrefs.path = prefs;
        Cargar("Level2");
        Assert.Equal(resultado, (nave.texto.text, nave.contadorBalas.text, nave.contadorBombas.text));
    }

    [Fact]
    public void ElJefeDelNivel2CaeA30GolpesYSeGuardanLosPuntosDeTodasLasRondas()
    {
        Screen.height = 1440;
        Rondas("Level2", new[] { 15, 15, 15, 15, 20, 20 });
        PlayerLoop.Run(3.1f);
        var jefe = Escena.Buscar("Boss2");
        float vida = nave.Vida.transform.position.y;
        for (int i = 0; i < 29; i++)
            Disparar(jefe);
        PlayerLoop.Run(1.1f);
        // At this screen height, 29 hits lower the bar by 6 and the boss survives.
        Assert.Equal(vida - 6f, nave.Vida.transform.position.y, 3);
        Assert.Contains(jefe, PlayerLoop.Objects);
        Assert.False(nave.nextlevel.enabled);
        Disparar(jefe);
        PlayerLoop.Run(1.02f);
        Assert.DoesNotContain(jefe, PlayerLoop.Objects);
        Assert.True(nave.nextlevel.enabled);
        // The 30th hit removes the boss, and the saved score holds every round's points, 1300.
        Assert.Equal(1300, PlayerPrefs.GetInt("punt"));
    }

    [Fact]
    public void ElFinDelNivel3MuestraElCartelUnaVezYLoQuitaUnSegundoDespues()
    {
        Screen.height = 2160;
        Rondas("Level3", new[] { 25, 25, 25, 25, 25, 25, 25, 25 });
        PlayerLoop.Run(3.1f);
        var jefe = Escena.Buscar("Boss3");
        float vida = nave.Vida.transform.position.y;
        for (int i = 0; i < 50; i++)
            Disparar(jefe);
        PlayerLoop.Run(1.02f);
        // At height 2160, 50 hits lower the bar by 2.35.
        Assert.Equal(vida - 2.35f, nave.Vida.transform.position.y, 3);
        Assert.True(nave.nextlevel.enabled);
        PlayerLoop.Run(1f);
        Assert.False(nave.nextlevel.enabled);
        PlayerLoop.Run(1f);
        // The sign shows once and stays off afterwards.
        Assert.False(nave.nextlevel.enabled);
    }
}
