/*
 * Tests fight scenes 1, 5 and 7 through the prueba helpers: the ButtonA special's cost and damage,
 * two won or lost rounds leading to the next scene or to game over, and the boxes the HUD draws.
 * Each test runs in every fight scene, with that scene's numbers taken from nivel.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The bouts of the three levels, each best of three.
/// </summary>
public class pelea
{
    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void el_especial_de_ButtonA_cuesta_150_de_poder_y_quita_50_al_oponente(int escena)
    {
        nivel n = prueba.cargar(escena);
        // pulsar holds the button for exactly one frame, and the animation switches within that
        // frame.
        prueba.pulsar("ButtonA");
        Assert.Equal("angry", prueba.anim("player"));
        prueba.frames(40);
        Assert.Equal(256 - 150, n.vida3);
        Assert.Equal(50, n.vida2);
    }

    /// <summary>
    /// Each row pairs a fight scene with the scene loaded after its second round win: 1 to 6, 5 to
    /// 8 and 7 to 2.
    /// </summary>
    [Theory, InlineData(1, 6), InlineData(5, 8), InlineData(7, 2)]
    public void ganar_dos_rounds_carga_la_escena_siguiente(int escena, int siguiente)
    {
        nivel n = prueba.cargar(escena);
        // One frame runs Start before any hits land.
        prueba.frames(1);
        prueba.ganar();
        GameObject antes = prueba.objeto("player");
        // hasta plays up to 600 frames and fails the test if round 2 hasn't started by then.
        prueba.hasta(() => n.round == 2);
        // The round won is counted once, though the cheer lasts two seconds, and the level reloads.
        Assert.Equal(1, n.palomitawarrio);
        Assert.Equal("YOU WIN", n.cadena);
        Assert.Equal(escena, Engine.scene);
        // A different player object proves the level was rebuilt rather than reset in place.
        Assert.NotSame(antes, prueba.objeto("player"));
        prueba.frames(1);
        prueba.ganar();
        prueba.hasta(() => Engine.scene == siguiente);
        Assert.Equal(2, n.palomitawarrio);
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void perder_dos_rounds_carga_game_over(int escena)
    {
        nivel n = prueba.cargar(escena);
        prueba.frames(1);
        prueba.perder();
        GameObject antes = prueba.objeto("player");
        prueba.hasta(() => n.round == 2);
        // The first round lost is counted once and reloads the level with "YOU LOSE".
        Assert.Equal(1, n.palomitaenemy);
        Assert.Equal("YOU LOSE", n.cadena);
        Assert.Equal(escena, Engine.scene);
        Assert.NotSame(antes, prueba.objeto("player"));
        prueba.frames(1);
        prueba.perder();
        prueba.hasta(() => Engine.scene == 3);
        Assert.Equal(2, n.palomitaenemy);
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void el_hud_sigue_la_vida_y_el_poder_y_muestra_el_round_ganado(int escena)
    {
        nivel n = prueba.cargar(escena);
        prueba.frames(1);
        prueba.golpear("enemy", "espada02");
        prueba.golpear("player", "Bip01_L_Finger1Nub");
        prueba.boton("ButtonC", true);
        prueba.frames(1);
        // One hand hit shrinks the first bar from 300 by the level's golpe; in scene 1, with golpe
        // 5, that gives (100, 144, 295, 40).
        Assert.Equal("(100, 144, " + (300 - n.golpe) + ", 40)", prueba.dibujo("imagenfrente"));
        Assert.Equal("(990, 144, 290, 40)", prueba.dibujo("imagenfrente2"));
        Assert.Equal("(0, 204, 236, 40)", prueba.dibujo("imagenfrente3"));
        // The round-won box is absent before any win and appears two frames after ganar.
        Assert.Null(prueba.dibujo("imagenvs444"));
        prueba.ganar();
        prueba.frames(2);
        Assert.Equal("(480, 94, 100, 100)", prueba.dibujo("imagenvs444"));
    }
}
