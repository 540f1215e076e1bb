/*
 * Tests the game-over scene (index 3): where taps on its GUI buttons lead, and the order of the ad
 * events its script prints to the console.
 */
using System;
using System.IO;
using Xunit;

/// <summary>
/// The game-over scene: its menu and its ads.
/// </summary>
public class menus
{
    [Fact]
    public void jugar_carga_la_escena_4_salir_cierra_y_un_toque_fuera_no_hace_nada()
    {
        prueba.cargar(3);
        // This first frame runs Start. The tap below is seen by the next frame's OnGUI and cleared
        // after it.
        prueba.frames(1);
        // Tapping (600, 300) hits no button, so the scene stays 3 and quit stays false.
        UnityEngine.Engine.Tap(600, 300);
        prueba.frames(1);
        Assert.Equal(3, UnityEngine.Engine.scene);
        Assert.False(UnityEngine.Engine.quit);
        UnityEngine.Engine.Tap(150, 500);
        prueba.frames(1);
        Assert.True(UnityEngine.Engine.quit);
        // The load this tap asks for runs at the end of the same frame, so the scene is 4 right
        // afterwards.
        UnityEngine.Engine.Tap(150, 100);
        prueba.frames(1);
        Assert.Equal(4, UnityEngine.Engine.scene);
    }

    [Fact]
    public void los_anuncios_cargan_al_empezar_y_el_intersticial_se_vuelve_a_pedir_al_cerrarse()
    {
        // Console output is captured and restored in finally so that a failure cannot leave the
        // console redirected.
        TextWriter consola = Console.Out;
        StringWriter salida = new StringWriter();
        Console.SetOut(salida);
        try
        {
            prueba.cargar(3);
            prueba.frames(1);
            admobScript ads = prueba.objeto("ads").GetComponent<admobScript>();
            ads.ShowInterstitial();
            ads.ShowInterstitial();
        }
        finally
        {
            Console.SetOut(consola);
        }
        // The stub fires events synchronously, so each ShowInterstitial prints opened, closed,
        // then a fresh load.
        Assert.Equal(new[] {
            "HandleAdLoaded event received.",
            "HandleInterstitialLoaded event received.",
            "HandleInterstitialOpened event received",
            "HandleInterstitialClosed event received",
            "HandleInterstitialLoaded event received.",
            "HandleInterstitialOpened event received",
            "HandleInterstitialClosed event received",
            "HandleInterstitialLoaded event received." }, salida.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
