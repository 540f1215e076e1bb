using UnityEngine;
using Xunit;

/// <summary>
/// The rules the bouts rest on, in each level's own scripts.
/// </summary>
public class reglas
{
    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void cubrirse_cuesta_20_y_para_golpes_y_proyectiles_un_segundo(int escena)
    {
        nivel n = prueba.cargar(escena);
        prueba.frames(1);
        prueba.boton("ButtonC", true);
        prueba.frames(1);
        prueba.boton("ButtonC", false);
        Assert.Equal(236, n.vida3);
        prueba.golpear("player", "Bip01_L_Finger1Nub");
        prueba.golpear("player", n.proyectil);
        Assert.Equal(300, n.vida);
        Assert.NotEqual("recover", prueba.anim("player"));
        prueba.frames(65);
        prueba.golpear("player", "Bip01_L_Finger1Nub");
        prueba.golpear("player", n.proyectil);
        Assert.Equal(300 - n.golpe - n.disparo, n.vida);
        Assert.Equal("recover", prueba.anim("player"));
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void ButtonA_y_ButtonF_piden_mas_de_50_de_poder(int escena)
    {
        nivel n = prueba.cargar(escena);
        // Out of reach, the opponent can't knock the player down meanwhile.
        prueba.objeto("enemy").transform.position = new Vector3(100, 0, 0);
        prueba.boton("ButtonA", true);
        prueba.boton("ButtonC", true);
        prueba.frames(1);
        prueba.boton("ButtonA", false);
        prueba.frames(129);
        prueba.boton("ButtonC", false);
        prueba.frames(120);
        Assert.Equal(256 - 150 - 3 * 20, n.vida3);
        prueba.boton("ButtonA", true);
        prueba.boton("ButtonF", true);
        prueba.frames(1);
        prueba.boton("ButtonA", false);
        prueba.boton("ButtonF", false);
        Assert.NotEqual("angry", prueba.anim("player"));
        Assert.NotEqual("attack03", prueba.anim("player"));
        // Five seconds in, power is back above 50 and ButtonF works.
        prueba.frames(60);
        Assert.Equal(46 + 50, n.vida3);
        prueba.boton("ButtonF", true);
        prueba.frames(1);
        Assert.Equal("attack03", prueba.anim("player"));
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void el_poder_vuelve_de_50_en_50_cada_5_segundos(int escena)
    {
        nivel n = prueba.cargar(escena);
        prueba.boton("ButtonA", true);
        prueba.frames(1);
        prueba.boton("ButtonA", false);
        prueba.frames(295);
        Assert.Equal(106, n.vida3);
        prueba.frames(10);
        Assert.Equal(156, n.vida3);
        prueba.frames(300);
        Assert.Equal(206, n.vida3);
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void el_especial_del_oponente_tumba_al_jugador(int escena)
    {
        nivel n = prueba.cargar(escena);
        prueba.hasta(() => n.vida < 300, 3600);
        Assert.Equal(300 - n.especial, n.vida);
        Assert.Equal("recover", prueba.anim("player"));
        // While down, no move starts.
        prueba.boton("ButtonB", true);
        prueba.frames(1);
        Assert.Equal("recover", prueba.anim("player"));
    }
}
