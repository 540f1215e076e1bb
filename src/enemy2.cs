using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Enemy fighter for the game2 match. It reads the opponent's state through controlador2 statics
/// and reports its own position and defeat through its own statics. Every damage point is mirrored
/// into barravida2.vida2.
/// </summary>
public class enemy2 : MonoBehaviour
{
    //lama a las animaciones de unity
    public Animation anim;
    //son para llamar los sonidos en el codigo
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    //son las variables para tener en el codigo el audio
    GameObject psespada;
    GameObject pspuño;
    GameObject pspatada;
    GameObject pspoder;
    GameObject pspoder2;
    GameObject pcubriendo;
    GameObject pcaido;
    GameObject psla;
    //hace llamado a los modelos de sangre
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    //variables de sangre
    GameObject pSangrepokita;
    GameObject pSangreMucha;
    GameObject psangremaso;
    bool golpeado = false;
    //sirven para los tiempos pequeños (el desmadre)
    float tiempogolpeado = 0f;
    float tiempocaido = 0f;
    //sirve para saber si el enemigo esta recostado
    bool caido = false;
    //la vida del enemigo
    float vida = 300;
    /// <summary>
    /// Static, so every enemy2 shares one value and game2 can read it without a reference. It holds
    /// this enemy's x after the current frame's moves.
    /// </summary>
    static public float x = 0;                                  //sirven para los movimientos del enemigo
    static public float y;                                      //sirven para los movimientos del enemigo
    static public float z;                                      //sirven para los movimientos del enemigo
    bool ataque = false;
    float accion;                                               //es la varible random donde cambia de aciones
    bool accionactivada = false;
    float tiempoaccion;
    bool corriendo = false;                                     //sale si se esta corriendo hacia el contrincante
    float tiemposonidos = 0f;                                   //son para que los sonidos se dejen de escuchar sin estupideces
    bool bsespada = false;
    bool bspuño = false;
    bool bpspatada = false;
    float escudo;                                               //es aleatorio y con eso decide si se cubre o recibe el golpe
    bool parado = false;
    float tiempoparado = 0f;
    float tiempoperder = 0f;
    bool slah = false;
    float tiempomover = 0f;                                     //sirve para el otro ataqu
    /// <summary>
    /// While true, the enemy slides 0.1 toward larger x each frame for 1 s and stops at x 13.
    /// </summary>
    static public bool bmover = false;                          //lo mismo de arriba
    float tiempogolpe = 0f;

    bool pespecialb = false;

    bool izq = false;

    /// <summary>
    /// Set once vida drops to 0 or below and never cleared during play. Start clears it because
    /// statics keep their value across scene loads.
    /// </summary>
    static public bool perdio = false;

    bool energia = false;
    float tiempoenergia;

    float tiempoespb;

    static public bool pespecial = false;

    bool ganado = false;



    bool ataque2 = false;
    bool ataque3 = false;
    bool ataque4 = false;
    float tiempoa2;
    float tiempoa3;
    float tiempoa4;
    bool actip2;
    /// <summary>
    /// Statics survive SceneManager.LoadScene, so Start resets the static flags and the health bar.
    /// game2.palomitaenemy and game2.round are not touched here, so wins and the round count carry
    /// over when a round reloads the scene.
    /// </summary>
    void Start()
    {
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;

        tiempoa2 = 0f;
        tiempoa3 = 0f;
        tiempoa4 = 0f;

        ganado = false;

        tiempoespb = 0f;

        pespecialb = false;

        pespecial = false;

        tiempomover = 0f;
        bmover = false;

        energia = false;
        tiempoenergia = 0f;

        slah = false;
        tiempogolpe = 0f;

        izq = false;

        // These must match vida below. vida plus barravida2.vida2 stays 300 as long as every hit
        // changes both by the same amount.
        barravida2.vida = 300;
        barravida2.vida2 = 0;
        barravida2.vida3 = 256;
        barravida2.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game2.cadena = "";

        vida = 300f;

        tiempoparado = 0f;
        tiemposonidos = 0f;
        tiempoaccion = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoperder = 0f;

        perdio = false;
    }

    // Update is called once per frame
    void Update()
    {
        // vida can go below zero (a 50 hit at 30 leaves -20), so the test is > 0 rather than == 0.
        if (vida > 0)
        {
            // While the opponent is down, all fight logic in the else branch is skipped.
            if (controlador2.perdio)//mira si el oponente perdio
            {
                anim.CrossFade("Victory");//hace la animacion de victoria
                // ganado makes the win count once instead of on every frame of the victory pose.
                if (ganado == false)
                {
                    game2.palomitaenemy = game2.palomitaenemy + 1;//y suma a las palomitas de nivel si es la primera si no sigue al siguiente round
                    ganado = true;
                }
                // The count survives round reloads. A value of 2 means a second won round, and
                // scene 3 loads after the delay.
                if (game2.palomitaenemy > 1)
                {
                    tiempoperder += 1f * Time.deltaTime;
                    // The 2 s delay lets the Victory animation play before the scene changes.
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(3);//y dice que el primero que llegue a dos palomitas gana ese nivel
                        tiempoperder = 0f;
                    }
                }
                else
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        // round and cadena are set before LoadScene so the next scene can read
                        // them.
                        game2.round++;//si no llega a dos palomitas pasa al siguiente round
                        game2.cadena = "YOU LOSE";
                        SceneManager.LoadScene(5);
                        tiempoperder = 0f;
                    }
                }


            }
            else //si esta el juego normal
            {
                //se hacen los parametros de los sonidos
                x = transform.position.x;
                // Also written here because game2.Update copies enemy2.x too, and the order in
                // which scripts' Update runs is not fixed.
                game2.xe = transform.position.x;
                if (bspuño)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;//si se llega a un segundo el tiempo de los sonidos se reinicia y la linea del sonido se destruye
                    }
                }


                // One-shot flag set on controlador2. It is cleared right after the 50 damage so
                // the damage lands in a single frame. It applies even while the enemy is already
                // down.
                if (controlador2.pespecial)
                {
                    vida = vida - 50f;
                    barravida2.vida2 = barravida2.vida2 + 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -11.33f), Sangrepokita.transform.rotation);
                    controlador2.pespecial = false;
                }

                if (bmover)
                {
                    tiempomover += 1f * Time.deltaTime;
                    // The push stops at x 13, but the timer keeps running, so the knockback always
                    // ends 1 s after it began.
                    if (x < 13)
                    {
                        transform.position = new Vector3(transform.position.x + .1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1)
                    {
                        bmover = false;
                        tiempomover = 0f;
                    }
                }

                // Lockout after the special. While it is true, neither the approach nor the action
                // pick runs, so the enemy holds still for 3 s.
                if (pespecialb)
                {
                    tiempoespb += 1f * Time.deltaTime;
                    if (tiempoespb > 3)
                    {
                        pespecialb = false;
                        tiempoespb = 0;
                    }
                }

                if (bsespada)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0f;
                    }
                }

                if (bpspatada)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0f;
                    }
                }

                if (energia)
                {
                    tiempoenergia += 1f * Time.deltaTime;
                    if (tiempoenergia > 3f)
                    {
                        energia = false;
                        tiempoenergia = 0f;
                    }
                }

                // Delayed follow-up of Attack1. sla spawns only if the enemy was neither hit nor
                // knocked down in the meantime.
                if (slah)
                {
                    tiempogolpe += 1f * Time.deltaTime;
                    if (tiempogolpe > .5f)
                    {
                        if (caido == false && golpeado == false)
                        {
                            psla = (GameObject)Instantiate(sla, new Vector3(transform.position.x - 2, transform.position.y + 2.5f, -9), sla.transform.rotation);
                        }
                        slah = false;
                    }
                }

                //si el enemigo esta peleando y no esta en ninguna situacion pasa esto (o sea si no colisiona con algo ni va hacia atras)
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && golpeado == false && caido == false && pespecialb == false)
                {
                    // The enemy stands only inside the band from 1.5 to 2.5 beyond the opponent's
                    // x. For example, with xw 4 it stops between 5.5 and 6.5. Outside that band it
                    // moves toward smaller x.
                    if (x < game2.xw + 2.5f && x > game2.xw + 1.5f)
                    {
                        anim.CrossFade("Standby"); //hace la animacion de la pelea y no se mueve si no esta fuera del rango 
                        corriendo = false;
                        slah = false;
                    }
                    else
                    {
                        anim.CrossFade("run");//si esta fuera del rango de 1.5 a 2.5 del contrario hace la animacion de carrera y se mueve
                        // 0.1 units per frame with no Time.deltaTime factor, so at 60 frames per
                        // second that is 6 units per second.
                        transform.position = new Vector3(transform.position.x - .1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }

                // A new action is drawn only when the enemy is idle, not running, not hit and not
                // in a Standby pause. Running blocks the pick, so it attacks only from inside the
                // band.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && corriendo == false && caido == false && golpeado == false && parado == false && pespecialb == false)
                {
                    // Random.value lies in [0,1]. Above .6 gives Standby (40%). The bands .1–.2
                    // Roar, .2–.3 Attack1, .4–.5 Attack2 and .5–.6 Attack20 each get 10%. A draw
                    // in no band starts nothing, and another draw happens next frame.
                    accion = Random.value;//una varible que hace random entre 0 y 1 y dependiendo del valor hace uno de los ataques
                    if (accion > .6f)
                    {
                        anim.CrossFade("Standby");//lo hace entre .6 y 1 hace un standby
                        parado = true;
                        tiempoparado = 0f;
                        slah = false;
                    }
                    if (accion > .1f && accion < .2f)
                    {
                        anim.CrossFade("Roar");//entre .1 y .2 hace el ataque de rugir 
                        ataque = true;
                        tiempoaccion = 0f;
                        pspoder = (GameObject)Instantiate(spoder, new Vector3(transform.position.x - 2, transform.position.y + 1.8f, -10f), spoder.transform.rotation);
                        slah = false;
                    }
                    if (accion > .2f && accion < .3f)
                    {
                        anim.CrossFade("Attack1");//hace un ataque de la espada
                        // bpspatada makes the sound object get destroyed after 1 s, and slah
                        // queues the sla follow-up.
                        pspatada = (GameObject)Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10f), sespada.transform.rotation);
                        ataque2 = true;
                        tiempoa2 = 0f;
                        bpspatada = true;
                        if (slah == false)
                        {
                            slah = true;
                        }
                        tiempogolpe = 0f;
                        bpspatada = true;

                    }
                    if (accion > .4f && accion < .5f)
                    {
                        anim.CrossFade("Attack2");//hace el ataque de patada
                        pspatada = (GameObject)Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);
                        ataque3 = true;
                        tiempoa3 = 0f;
                        bpspatada = true;
                        slah = false;
                    }
                    if (accion > .5f && accion < .6f)
                    {
                        if (pespecialb == false)
                        {
                            anim.CrossFade("Attack20"); //hace el ataque de descargar la energia cosmica
                            ataque4 = true;
                            tiempoa4 = 0f;
                            actip2 = false;
                            slah = false;
                        }
                    }

                }

                // Clearing an attack flag is what lets the action pick run again. Roar lasts 2 s,
                // Attack1 1.2 s and Attack2 1 s.
                if (ataque == true)
                {
                    tiempoaccion += 1f * Time.deltaTime;
                    if (tiempoaccion > 2)//si llega a 2 seg se deja de hacer la animacion y se acaba el ataque
                    {
                        ataque = false;
                        tiempoaccion = 0f;
                    }
                }
                if (ataque2 == true)
                {
                    tiempoa2 += 1f * Time.deltaTime;
                    if (tiempoa2 > 1.2f)//si llega a 1.2 seconds se deja de hacer la linea de ataques y la animacion
                    {
                        ataque2 = false;
                        tiempoa2 = 0f;
                    }
                }
                if (ataque3 == true)
                {
                    tiempoa3 += 1f * Time.deltaTime;
                    if (tiempoa3 > 1f) //si llega a 1 segundo se acaba el ataque
                    {
                        ataque3 = false;
                        tiempoa3 = 0f;
                    }
                }

                if (ataque4 == true)
                {
                    tiempoa4 += 1f * Time.deltaTime;
                    if (tiempoa4 > 1.4f)//hace la animacion de carga y despues de 1.4 lanza el especial el enemigo
                    {
                        // actip2 makes the projectile spawn once per charge, even though tiempoa4
                        // stays above 1.4 for many frames.
                        if (actip2 == false)
                        {
                            pspoder2 = (GameObject)Instantiate(spoder2, new Vector3(transform.position.x - 2.8f, transform.position.y + 3f, -10f), spoder.transform.rotation);
                            // In this class only Start clears pespecial.
                            pespecial = true;
                            pespecialb = true;
                            actip2 = true;
                        }
                    }
                    // The attack ends at 2 s, but pespecialb, set at 1.4 s, keeps the enemy still
                    // until about 4.4 s after the charge began.
                    if (tiempoa4 > 2f)//si llega a 2 segundos se reinicia todo y se deja de hacer el especial
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0f;
                    }
                }

                // Read again after all of this frame's moves, so the statics hold the final
                // position.
                x = transform.position.x;//se dan las transformaciones a las variables y = y pero sirven para concatenarlas si el contrincante colisiona
                y = transform.position.y;
                z = transform.position.z;

                // The 1.2 s Standby pause blocks the action pick but not the approach, so the
                // enemy still runs if the opponent moves out of range.
                if (parado)//agrega el tiempo al contador y si pasan 1.2 segundos el parado se pone en false y se restablecen los valores a 0
                {
                    tiempoparado += 1f * Time.deltaTime;
                    if (tiempoparado > 1.2f)
                    {
                        parado = false;
                        tiempoparado = 0f;
                    }

                }
                // A knockdown lasts 3 s. During it, achar, achal and PhotonShotMobile hits are
                // ignored, but espada02 still lands.
                if (caido)//agrega el tiempo al contador y si pasan los 3 segundos el caido se pone en false y se reinician los parametros a 0
                {
                    tiempocaido += 1f * Time.deltaTime;
                    if (tiempocaido > 3f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0f;
                    }
                }
                // Hit stun of 0.3 s. It pauses both the approach and the action pick.
                if (golpeado)//solo si colisiono agrega el tiempo con la varible de golpeado y si llega a .3 reinicia las varibles a 0 = false
                {
                    tiempogolpeado += 1f * Time.deltaTime;
                    if (tiempogolpeado > .3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0f;
                    }
                }
            }
        }
        else
        {
            // Runs every frame once vida is 0 or less. perdio is static so other scripts can see
            // the loss.
            anim.CrossFade("Death");//cuando se pierde muestra la animacion de que perdio
            perdio = true;
        }
    }

    //sirve para saber cuando colisiona con los golpes del contrincante
    void OnCollisionEnter(Collision collision)
    {
        // Hits are matched by exact GameObject name, so renaming these objects stops them
        // registering. espada02 is the only hit not gated by caido, and it always costs 10 and
        // knocks the enemy down for 3 s.
        if (collision.gameObject.name == "espada02")
        {

            //hace los parametros del ataque si el ataque colisiono
            anim.CrossFade("Beaten");//hace la animacion de que le llego un golpe

            golpeado = true;//pone el parametro del golpe en true
            caido = true;//y lo deja caido
            pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10f), Sangremucha.transform.rotation);//y crea la sangre
            vida = vida - 10f; //y le quita 10 a la vida
            barravida2.vida2 = barravida2.vida2 + 10;

        }

        //colisionando si no esta caido pasa esto
        if (collision.gameObject.name == "achar" && caido == false)
        {
            // A hit cancels every action in progress, including a charging special.
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            parado = false;
            corriendo = false;
            caido = false;
            // Above .5 the enemy takes 5 damage; otherwise it blocks, spawns ecubriendo and takes
            // none. That is about even odds.
            escudo = Random.value;//puede hacer que se cubra 
            if (escudo > .5f) //y si la varible de random es mayor a .5 le llega el daño
            {
                anim.CrossFade("Beaten");

                golpeado = true;
                pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10f), Sangrepokita.transform.rotation);
                vida = vida - 5f;
                barravida2.vida2 = barravida2.vida2 + 5;
            }
            else //y los otro 50 se cubre, se le crea un objeto y no recibe daño
            {
                pcubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), transform.rotation);
            }

        }


        // Same rules as achar. Only the blood's z position differs.
        if (collision.gameObject.name == "achal" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            parado = false;
            corriendo = false;
            caido = false;
            escudo = Random.value;//puede hacer que se cubra

            if (escudo > .5f)//y si la varible de random es mayor a .5 le llega el daño
            {
                anim.CrossFade("Beaten");

                golpeado = true;
                pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -11.33f), Sangrepokita.transform.rotation);
                vida = vida - 5f;
                barravida2.vida2 = barravida2.vida2 + 5;
            }
            else//y los otro 50 se cubre, se le crea un objeto y no recibe daño
            {
                pcubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), transform.rotation);
            }

        }

        // Unity appends "(Clone)" to instantiated objects, so only spawned shots match this name.
        // The shot costs 20, knocks the enemy down for 3 s and starts the 1 s knockback.
        if (collision.gameObject.name == "PhotonShotMobile(Clone)" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            parado = false;
            corriendo = false;
            golpeado = false;
            if (bmover == false)
            {
                bmover = true;
            }
            anim.CrossFade("recover");
            caido = true;
            vida = vida - 20;
            barravida2.vida2 = barravida2.vida2 + 20;
        }


    }

}
