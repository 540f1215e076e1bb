using UnityEngine;
using Xunit;

/// <summary>
/// The rules the bouts rest on, in each level's own scripts.
/// </summary>
public class reglas
{
    /// <summary>
    /// Cover, ButtonC, takes 20 from a starting power of 256, leaving 236, and blocks both a melee
    /// hit and a projectile. Once the one second of cover has run out, 65 frames later, both hits
    /// land and knock the player down.
    /// </summary>
    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void cubrirse_cuesta_20_y_para_golpes_y_proyectiles_un_segundo(int escena)
    {
        nivel n = prueba.cargar(escena);
        prueba.frames(1);
        prueba.pulsar("ButtonC");
        Assert.Equal(236, n.vida3);
        prueba.golpear("player", "Bip01_L_Finger1Nub");
        prueba.golpear("player", n.proyectil);
        Assert.Equal(300, n.vida);
        Assert.NotEqual("recover", prueba.anim("player"));
        prueba.frames(65);
        prueba.golpear("player", "Bip01_L_Finger1Nub");
        prueba.golpear("player", n.proyectil);
        // The damage from both hits adds up; for example, 300 minus n.golpe minus n.disparo.
        Assert.Equal(300 - n.golpe - n.disparo, n.vida);
        Assert.Equal("recover", prueba.anim("player"));
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void ButtonA_pide_150_de_poder_y_ButtonF_mas_de_50(int escena)
    {
        nivel n = prueba.cargar(escena);
        // Out of reach, the opponent can't knock the player down meanwhile.
        prueba.objeto("enemy").transform.position = new Vector3(100, 0, 0);
        // ButtonA is pressed in the same frame as ButtonC, so the special and cover are both
        // charged.
        prueba.boton("ButtonA", true);
        prueba.boton("ButtonC", true);
        prueba.frames(1);
        prueba.boton("ButtonA", false);
        prueba.frames(129);
        prueba.boton("ButtonC", false);
        prueba.frames(120);
        // The 130 frames that ButtonC is held are charged three times at 20 each, so 256 - 150 -
        // 60 = 46.
        Assert.Equal(256 - 150 - 3 * 20, n.vida3);
        prueba.boton("ButtonA", true);
        prueba.boton("ButtonF", true);
        prueba.frames(1);
        prueba.boton("ButtonA", false);
        prueba.boton("ButtonF", false);
        // With 46 power, neither the special nor ButtonF starts.
        Assert.NotEqual("angry", prueba.anim("player"));
        Assert.NotEqual("attack03", prueba.anim("player"));
        // Five seconds in, power is back to 96: short of the special, enough for ButtonF.
        prueba.frames(60);
        Assert.Equal(46 + 50, n.vida3);
        // At 96 power, ButtonA still falls short of 150, while ButtonF only needs more than 50.
        prueba.pulsar("ButtonA");
        Assert.NotEqual("angry", prueba.anim("player"));
        prueba.boton("ButtonF", true);
        prueba.frames(1);
        Assert.Equal("attack03", prueba.anim("player"));
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void un_golpe_tras_lanzar_el_especial_no_anula_el_siguiente(int escena)
    {
        // Power spent on the special comes back with the regeneration, so a second special can
        // launch.
        nivel n = prueba.cargar(escena);
        prueba.objeto("enemy").transform.position = new Vector3(1000, 0, 0);
        prueba.pulsar("ButtonA");
        prueba.frames(40);
        // n.vida2 rises by 50 with each launch, so it reads 100 only if the second special also
        // goes out.
        Assert.Equal(50, n.vida2);
        // The hit cuts the special's four seconds short; five seconds in, power is back to 156.
        prueba.golpear("player", "Bip01_L_Finger1Nub");
        prueba.frames(300);
        prueba.pulsar("ButtonA");
        Assert.Equal("angry", prueba.anim("player"));
        prueba.frames(40);
        Assert.Equal(100, n.vida2);
    }

    [Theory, InlineData(1), InlineData(5), InlineData(7)]
    public void el_poder_vuelve_de_50_en_50_cada_5_segundos(int escena)
    {
        // The special takes power from 256 to 106. The first 50 comes back between frame 295 and
        // frame 305, and the next 50 comes 300 frames later.
        nivel n = prueba.cargar(escena);
        prueba.pulsar("ButtonA");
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
        prueba.frames(1);
        // Waits up to 3600 frames for the opponent's first hit on the player.
        prueba.hasta(() => n.vida < 300, 3600);
        Assert.Equal(300 - n.especial, n.vida);
        Assert.Equal("recover", prueba.anim("player"));
        // While down, no move starts.
        prueba.boton("ButtonB", true);
        prueba.frames(1);
        Assert.Equal("recover", prueba.anim("player"));
    }

    [Theory, InlineData(1, "Attack2", 90), InlineData(5, "Attack1", 30), InlineData(7, "Attack1", 30)]
    public void el_tajo_del_oponente_sale_con_su_retraso_cada_vez(int escena, string movimiento, int retraso)
    {
        prueba.cargar(escena);
        // Waiting for the move to end and start again lines up the count with the first frame of a
        // fresh move.
        prueba.hasta(() => prueba.anim("enemy") == movimiento, 3600);
        prueba.hasta(() => prueba.anim("enemy") != movimiento, 3600);
        prueba.hasta(() => prueba.anim("enemy") == movimiento, 3600);
        // Counts the opponent's slash clones that are alive in the scene.
        int tajos() => Engine.objects.FindAll(o => o.name == "sla(Clone)").Count;
        int antes = tajos();
        // The 10-frame window brackets the delay; for example, with a delay of 90 there are no new
        // slashes by frame 85 and one by frame 95.
        prueba.frames(retraso - 5);
        Assert.Equal(antes, tajos());
        prueba.frames(10);
        Assert.Equal(antes + 1, tajos());
    }

    [Theory, InlineData(1, "Attack2"), InlineData(5, "Attack20"), InlineData(7, "Attack2")]
    public void un_golpe_tras_el_especial_del_oponente_no_anula_el_siguiente(int escena, string especial)
    {
        nivel n = prueba.cargar(escena);
        prueba.hasta(() => prueba.anim("enemy") == especial, 3600);
        prueba.frames(90);
        // After 90 frames, the opponent's special has taken n.especial from the player's 300.
        Assert.Equal(300 - n.especial, n.vida);
        // The hit lands after the launch and before the move ends.
        prueba.golpear("enemy", "achar");
        prueba.hasta(() => prueba.anim("enemy") != especial, 3600);
        prueba.hasta(() => prueba.anim("enemy") == especial, 3600);
        prueba.frames(90);
        // A second n.especial taken off shows that the hit with "achar" did not cancel the
        // opponent's next special.
        Assert.Equal(300 - 2 * n.especial, n.vida);
    }
}
