using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Enemy fighter for the game3 match. It reads the opponent through controlador3 statics and
/// reports its position and defeat through its own statics. Each damage point is also added to
/// barravida3.vida2.
/// </summary>
public class enemy3 : MonoBehaviour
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
    /// Static and shared by every enemy3. game3 reads it to know where this enemy stands after the
    /// frame's moves.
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
    /// While true, the enemy is pushed 0.1 toward larger x per frame for 1 s, never past x 13.
    /// </summary>
    static public bool bmover = false;                          //lo mismo de arriba
    float tiempogolpe = 0f;

    bool pespecialb = false;

    bool izq = false;

    /// <summary>
    /// Becomes true once vida is 0 or less and stays true during play. Start clears it because
    /// statics outlive scene loads.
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
    /// Statics keep their values through SceneManager.LoadScene, so the static flags and barravida3
    /// are reset here. game3.palomitaenemy and game3.round are left as they are, which carries wins
    /// and the round number over between rounds.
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

        // These must agree with vida below. vida plus barravida3.vida2 equals 300 while every hit
        // changes both by the same amount.
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game3.cadena = "";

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
        // vida can pass below zero (20 damage at 10 leaves -10), so the test is > 0.
        if (vida > 0)
        {
            // Once the opponent is down, the fight logic in the else branch no longer runs.
            if (controlador3.perdio)//mira si el oponente perdio
            {
                anim.CrossFade("Victory");//hace la animacion de victoria
                // ganado keeps the win from being added on every frame of the victory pose.
                if (ganado == false)
                {
                    game3.palomitaenemy = game3.palomitaenemy + 1;//y suma a las palomitas de nivel si es la primera si no sigue al siguiente round
                    ganado = true;
                }
                // The count is not reset by Start. Reaching 2 means a second round won, and scene
                // 3 loads after 2 s.
                if (game3.palomitaenemy > 1)
                {
                    tiempoperder += 1f * Time.deltaTime;
                    // The delay gives the Victory animation 2 s before the scene switches.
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
                        // round and cadena are set before LoadScene(7) so the next scene sees
                        // them.
                        game3.round++;//si no llega a dos palomitas pasa al siguiente round
                        game3.cadena = "YOU LOSE";
                        SceneManager.LoadScene(7);
                        tiempoperder = 0f;
                    }
                }


            }
            else //si esta el juego normal
            {
                //se hacen los parametros de los sonidos
                x = transform.position.x;
                // Written here as well as in game3.Update, because the order in which scripts'
                // Update runs is not fixed.
                game3.xe = transform.position.x;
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


                // One-shot flag from controlador3. It is cleared after applying 50 damage once,
                // and it applies even during a knockdown.
                if (controlador3.pespecial)
                {
                    vida = vida - 50f;
                    barravida3.vida2 = barravida3.vida2 + 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -11.33f), Sangrepokita.transform.rotation);
                    controlador3.pespecial = false;
                }

                if (bmover)
                {
                    tiempomover += 1f * Time.deltaTime;
                    // The push stops at x 13, while the 1 s timer still runs out.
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

                // For 3 s after the special, neither the approach nor the action pick runs.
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

                // Attack1 follow-up. sla appears only if the enemy was not hit or knocked down
                // meanwhile.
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
                    // The enemy holds still only between 1.5 and 2.5 beyond the opponent's x. For
                    // example, with xw 2 the band is 3.5 to 4.5. Elsewhere it moves toward smaller
                    // x.
                    if (x < game3.xw + 2.5f && x > game3.xw + 1.5f)
                    {
                        anim.CrossFade("Standby"); //hace la animacion de la pelea y no se mueve si no esta fuera del rango 
                        corriendo = false;
                        slah = false;
                    }
                    else
                    {
                        anim.CrossFade("run");//si esta fuera del rango de 1.5 a 2.5 del contrario hace la animacion de carrera y se mueve
                        // 0.1 units per frame, unscaled by Time.deltaTime, so at 60 frames per
                        // second that is 6 units per second.
                        transform.position = new Vector3(transform.position.x - .1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }

                // A draw happens only when the enemy is idle, not running, not hit and not paused,
                // so it attacks only from inside the band.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && corriendo == false && caido == false && golpeado == false && parado == false && pespecialb == false)
                {
                    // Random.value is in [0,1]. Above .6 gives Standby (40%). The bands .1–.2
                    // Roar, .2–.3 Attack1, .4–.5 Attack30 and .5–.6 the Attack2 special each get
                    // 10%. A draw outside every band does nothing, and another draw follows next
                    // frame.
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
                        anim.CrossFade("Attack30");//hace el ataque de patada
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
                            anim.CrossFade("Attack2"); //hace el ataque de descargar la energia cosmica
                            ataque4 = true;
                            tiempoa4 = 0f;
                            actip2 = false;
                            slah = false;
                        }
                    }

                }

                // Each action frees the pick again when its flag clears. Roar lasts 2 s, Attack1
                // 1.2 s and Attack30 1 s.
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
                        // actip2 limits the projectile to one spawn per charge while tiempoa4 sits
                        // above 1.4.
                        if (actip2 == false)
                        {
                            pspoder2 = (GameObject)Instantiate(spoder2, new Vector3(transform.position.x - 2.8f, transform.position.y, -10f), spoder.transform.rotation);
                            // In this class only Start clears pespecial.
                            pespecial = true;
                            pespecialb = true;
                            actip2 = true;
                        }
                    }
                    // The charge ends at 1.8 s, yet pespecialb, set at 1.4 s, keeps the enemy
                    // still until about 4.4 s after the charge started.
                    if (tiempoa4 > 1.8f)//si llega a 1.8 segundos se reinicia todo y se deja de hacer el especial
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0f;
                    }
                }

                // Read again after this frame's moves so the statics hold the final position.
                x = transform.position.x;//se dan las transformaciones a las variables y = y pero sirven para concatenarlas si el contrincante colisiona
                y = transform.position.y;
                z = transform.position.z;

                // The Standby pause blocks only the action pick. The approach still runs if the
                // opponent leaves the band.
                if (parado)//agrega el tiempo al contador y si pasan 1.2 segundos el parado se pone en false y se restablecen los valores a 0
                {
                    tiempoparado += 1f * Time.deltaTime;
                    if (tiempoparado > 1.2f)
                    {
                        parado = false;
                        tiempoparado = 0f;
                    }

                }
                // A 3 s knockdown. During it, achar, achal and PhotonShotMobile hits are ignored,
                // but espada02 still lands.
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
                // A 0.3 s stun that pauses both the approach and the action pick.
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
            // Repeats every frame once vida is 0 or less. perdio is static so other scripts can
            // read the loss.
            anim.CrossFade("Death");//cuando se pierde muestra la animacion de que perdio
            perdio = true;
        }
    }

    //sirve para saber cuando colisiona con los golpes del contrincante
    void OnCollisionEnter(Collision collision)
    {
        // Matching is by exact GameObject name, so renamed objects no longer hit. espada02 ignores
        // caido, always costs 10 and knocks the enemy down.
        if (collision.gameObject.name == "espada02")
        {

            //hace los parametros del ataque si el ataque colisiono
            anim.CrossFade("Beaten");//hace la animacion de que le llego un golpe

            golpeado = true;//pone el parametro del golpe en true
            caido = true;//y lo deja caido
            pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10f), Sangremucha.transform.rotation);//y crea la sangre
            vida = vida - 10f; //y le quita 10 a la vida
            barravida3.vida2 = barravida3.vida2 + 10;

        }

        //colisionando si no esta caido pasa esto
        if (collision.gameObject.name == "achar" && caido == false)
        {
            // A hit cancels every action in progress, the special's charge included.
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            parado = false;
            corriendo = false;
            caido = false;
            // Above .5 the enemy takes 5 damage; otherwise it blocks with ecubriendo and takes
            // none, about a coin flip.
            escudo = Random.value;//puede hacer que se cubra 
            if (escudo > .5f) //y si la varible de random es mayor a .5 le llega el daño
            {
                anim.CrossFade("Beaten");

                golpeado = true;
                pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10f), Sangrepokita.transform.rotation);
                vida = vida - 5f;
                barravida3.vida2 = barravida3.vida2 + 5;
            }
            else //y los otro 50 se cubre, se le crea un objeto y no recibe daño
            {
                pcubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), transform.rotation);
            }

        }


        // Same rules as achar, with the blood at a different z.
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
                barravida3.vida2 = barravida3.vida2 + 5;
            }
            else//y los otro 50 se cubre, se le crea un objeto y no recibe daño
            {
                pcubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), transform.rotation);
            }

        }

        // Unity adds "(Clone)" to instantiated copies, so only spawned shots match. The shot costs
        // 20, causes a 3 s knockdown and a 1 s knockback.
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
            barravida3.vida2 = barravida3.vida2 + 20;
        }


    }

}
