/*
 * Runs the computer-controlled opponent. It walks toward the player's published x, and once it
 * stands in range it rolls Random.value to choose a standby pause or one of five moves, each ended
 * by its own timer flag. Incoming hits arrive through OnCollisionEnter by object name, some of
 * them blocked by a coin flip, and damage is added to barravida.vida2 rather than subtracted from
 * a bar. Specials pass between fighters through static flags: this script consumes
 * controlador.pespecial and raises its own pespecial. When controlador.perdio rises, the opponent
 * celebrates, counts the win once and loads a scene after 2 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using FastControls;
public class enemy : MonoBehaviour
{

    public Animation anim;

    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;

    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pcubriendo;
    private GameObject pcaido;
    private GameObject psla;

    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;

    bool golpeado;
    float tiempogolpeado;
    float tiempocaido;
    bool caido;

    public static float x, y, z;

    float vida = 300;
    bool ataque;
    /// <summary>
    /// Latest roll from Random.value, in the range 0 to 1, used to pick a move.
    /// </summary>
    float accion;
    bool accionactivada;
    float tiempoaccion;
    bool corriendo;
    float tiemposonidos;
    bool bsespada;
    bool bspuño;
    bool bpspatada;
    /// <summary>
    /// Block roll: above 0.5 the hit lands, otherwise it is shielded.
    /// </summary>
    float escudo;
    bool parado;
    float tiempoparado;
    float tiempoperder;
    bool slah;
    float tiempomover;
    /// <summary>
    /// Public and static, so knockback can be started from outside as well as by the photon-shot
    /// hit below.
    /// </summary>
    public static bool bmover;
    float tiempogolpe;
    /// <summary>
    /// Lock raised when the Attack2 special fires. For 3 seconds it blocks walking and new choices,
    /// which outlasts the 2-second Attack2 itself.
    /// </summary>
    bool pespecialb;
    bool izq;
    public static bool perdio;
    bool energia;
    float tiempoenergia;
    float tiempoespb;
    public static bool pespecial;
    /// <summary>
    /// Guards the win counter so it goes up once, not on every frame of the celebration.
    /// </summary>
    bool ganado;
    bool ataque2;
    bool ataque3;
    bool ataque4;
    float tiempoa2;
    float tiempoa3;
    float tiempoa4;
    /// <summary>
    /// Keeps the Attack2 projectile to one per attack.
    /// </summary>
    bool actip2;
    // Use this for initialization
    void Start()
    {
        actip2 = false;
        ataque2=false;ataque3=false;ataque4=false;
        tiempoa2=0;tiempoa3=0;tiempoa4=0;
        ganado = false;
        tiempoespb = 0;
        pespecialb = false;
        pespecial = false;
        tiempomover = 0;
        bmover = false;
        energia = false;
        tiempoenergia = 0;
        slah = false;
        tiempogolpe = 0;
        izq = false;
        barravida.vida = 300;
        barravida.vida2 = 0;
        barravida.vida3 = 256;
        barravida.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game.cadena = string.Empty;
        vida = 300;
        tiempoparado = 0;
        tiemposonidos = 0;
        tiempoaccion = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoperder = 0;
        perdio = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Health of zero or below falls through to the death branch.
        if (vida > 0)
        {


            // The player is down: play Victory and count the win once. After 2 seconds, a counter
            // above 1 loads scene 3; otherwise the round advances and scene 1 is loaded with "YOU
            // LOSE".
            if (controlador.perdio == true)
            {
                
                anim.CrossFade("Victory");
               if(ganado==false)
                {
                    game.palomitaenemy += 1;
                    ganado = true;
                }
                
                if(game.palomitaenemy>1)
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(3);
                        tiempoperder = 0;
                    }
                }

                else
                {
                     tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game.round += 1;
                        game.cadena="YOU LOSE";
                        SceneManager.LoadScene(1);
                        tiempoperder = 0;
                    }
                }

                



            }

            else
            {
                // Publishes this fighter's x, statically and into game.xe.
                x = transform.position.x;
                game.xe = transform.position.x;
                if (bspuño == true)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }

                // Player's special: 50 damage, a knockdown and blood, with no block roll. Clearing
                // the flag makes it apply once.
                if(controlador.pespecial==true)
                {
                    vida -= 50f;
                    barravida.vida2 += 50;
                    anim.CrossFade("Recover");
                    caido = true;
                    pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -11.33f), Sangrepokita.transform.rotation);
                    controlador.pespecial = false;
                }


                // Knockback to the right for 1 second, and it stops moving once x is 13 or more.
                if (bmover == true)
                {
                    tiempomover += 1f * Time.deltaTime;
                    if (x < 13)
                    {
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }

                if (pespecialb == true)
                {
                    tiempoespb += 1f * Time.deltaTime;
                    if (tiempoespb > 3f)
                    {
                        pespecialb = false;
                        tiempoespb = 0;
                    }
                }

                // Sword, punch and kick effects share one timer, so effects that overlap shorten
                // each other's lifetime.
                if (bsespada == true)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }



                if (bpspatada == true)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }

                // Counts energia down over 3 seconds.
                if (energia == true)
                {
                    tiempoenergia += 1f * Time.deltaTime;
                    if (tiempoenergia > 3f)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }

                // Delayed slash for Attack2: at 1.5 seconds it spawns unless the opponent is down
                // or stunned, and slah clears either way. The walking and choosing blocks below
                // set slah to false whenever they run, so the slash only survives while a lock
                // such as ataque4 keeps them from running.
                if (slah == true)
                {
                    tiempogolpe += 1f * Time.deltaTime;
                    if (tiempogolpe > 1.5f)
                    {
                        if (caido == false && golpeado == false)
                            psla = (GameObject)Instantiate(sla, new Vector3(transform.position.x - 2, transform.position.y + 2.5f, -9), sla.transform.rotation);
                        slah = false;

                    }
                }

                // Stops 1.5 to 2.5 units right of the player. Example: with game.xw at 0, it
                // stands still for x between 1.5 and 2.5. Otherwise it always steps 0.1 left,
                // whichever side it is on.
                if (ataque2 == false && ataque3 == false && ataque4 == false &&  ataque == false && golpeado == false && caido == false && pespecialb == false)
                {
                    if (x <game.xw + 2.5f && x > game.xw + 1.5f)
                    {
                        anim.CrossFade("Standby");
                        corriendo = false;
                        slah = false;

                    }

                    else
                    {
                        anim.CrossFade("Run");


                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }


                // Moves are chosen only while standing in range (corriendo is cleared only by the
                // idle branch or by hits) and while not paused or locked. A fresh roll is taken on
                // each frame that qualifies.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && corriendo == false && caido == false && golpeado == false  && parado == false && pespecialb == false)
                {
                    accion = Random.value;

                    // Above 0.6: standby for 1.2 seconds; 0.1 to 0.2: Roar; 0.2 to 0.3: Attack7;
                    // 0.4 to 0.5: Attack1; 0.5 to 0.6: Attack2. Rolls from 0 to 0.1 or 0.3 to 0.4,
                    // or exactly on a boundary, start nothing, so the AI rolls again next frame.
                    // Example: 0.35 does nothing.
                    if (accion > 0.6f)
                    {
                        anim.CrossFade("Standby");
                        parado = true;
                        tiempoparado = 0;
                        slah = false;
                    }


                    // Roar spawns its effect and holds ataque for 2 seconds.
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("Roar");
                        ataque = true;
                        tiempoaccion = 0;
                        pspoder = (GameObject)Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y + 1.8f, -10), spoder.transform.rotation);
                        



                        slah = false;
                    }
                    // Attack7 spawns the kick effect 2 units to the left, toward the player, and
                    // holds ataque2 for 1.29 seconds; bpspatada lets the shared timer remove the
                    // effect.
                    if (accion > 0.2f && accion < 0.3f)
                    {
                        anim.CrossFade("Attack7");
                        pspatada = (GameObject)Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                        ataque2 = true;
                        tiempoa2 = 0;
                        bpspatada = true;
                        if (slah == false)
                        {
                            bpspatada = true;
                        }

                        slah = false;
                        

                    }
            
                    // Attack1 spawns the kick effect 2 units to the right and holds ataque3 for
                    // 1.2 seconds.
                    if (accion > 0.4f && accion < 0.5f)
                    {
                        anim.CrossFade("Attack1");
                        pspatada = (GameObject)Instantiate(spatada, new Vector3(transform.position.x+2, transform.position.y, -10.33f), sespada.transform.rotation);
                        ataque3 = true;
                        tiempoa3 = 0;
                        bpspatada = true;
                        slah = false;

                    }
                    // Attack2 starts the special. Its projectile comes at 1.4 seconds from the
                    // ataque4 timer, and the slash comes at 1.5 seconds through slah.
                    if (accion > 0.5f && accion < 0.6f && pespecialb == false)
                    {
                        anim.CrossFade("Attack2");
                        ataque4 = true;
                        tiempoa4 = 0;
                        actip2 = false;
                        slah = true;
                        tiempogolpe = 0;
                    }


                }

                if(ataque==true)
                {
                    tiempoaccion += 1f * Time.deltaTime;
                    if (tiempoaccion > 2)
                    {
                        ataque = false;
                        tiempoaccion = 0;
                    }
                }

                if(ataque2==true)
                {
                    tiempoa2 += 1f * Time.deltaTime;
                    if(tiempoa2>1.29f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }

                if(ataque3==true)
                {
                    tiempoa3 += 1f * Time.deltaTime;
                    if(tiempoa3>1.2f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }

                // At 1.4 seconds it spawns spoder2 once, raises the static pespecial and starts
                // the 3-second pespecialb lock; Attack2 itself ends at 2 seconds.
                if(ataque4==true)
                {
                    tiempoa4 += 1f * Time.deltaTime;
                    if(tiempoa4>1.4f  && actip2==false)
                    {
                        pspoder2 = (GameObject)Instantiate(spoder2, new Vector3(transform.position.x - 2.8f, transform.position.y, -10), spoder.transform.rotation);
                        pespecial = true;
                        pespecialb = true;
                        actip2 = true;



                    }

                    if(tiempoa4>2f)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                    }
                }



                // Republishes the position after this frame's moves.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;

                // Standby pause lasts 1.2 seconds, during which no new move is chosen.
                if (parado == true)
                {
                    tiempoparado += 1f * Time.deltaTime;
                    if (tiempoparado > 1.2f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }

                

                // Knockdown lasts 2.2 seconds.
                if (caido == true)
                {
                    tiempocaido += 1f * Time.deltaTime;
                    if (tiempocaido > 2.2f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }
                }

                // Hit stun lasts 0.3 seconds.
                if (golpeado == true)
                {
                    tiempogolpeado += 1f * Time.deltaTime;
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }


            }

        }

        else
        {
            
            // Runs on every frame once health is zero or below, keeping perdio raised.
            anim.CrossFade("Death1");
            perdio = true;
        }





    }



    void OnCollisionEnter(Collision collision)
    {
        // This hit has no caido check, so it lands even while the opponent is down. It sets both
        // stun and knockdown and deals 10 damage.
        if (collision.gameObject.name == "espada02")
        {

            anim.CrossFade("hit");
            golpeado = true;
            caido = true;
            pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangremucha.transform.rotation);
            vida -= 10f;
            barravida.vida2 += 10;



        }

        // This hit cancels every attack and pause even when it is blocked. A roll above 0.5 means
        // 5 damage and a 0.3-second stun; otherwise a shield effect spawns and no damage is taken.
        if (collision.gameObject.name == "achar" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            parado = false;
            corriendo = false;

            caido = false;
            escudo=Random.value;
            if(escudo>0.5f)
            {
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                vida -= 5f;
                barravida.vida2 += 5;
            }

            else
            {
                pcubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
            }



        }

        // Same handling as the previous collider, with the blood effect placed at a different
        // depth.
        if (collision.gameObject.name == "achal" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            parado = false;
            corriendo = false;

            caido = false;
            escudo = Random.value;
            if (escudo > 0.5f)
            {
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -11.33f), Sangrepokita.transform.rotation);
                vida -= 5f;
                barravida.vida2 += 5;
            }

            else
            {
                pcubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
            }

        }

        // Photon shot: knockdown, 20 damage, and the 1-second rightward knockback.
        if(collision.gameObject.name=="PhotonShotMobile(Clone)" && caido==false)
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

            anim.CrossFade("Recover");
            caido = true;
            vida -= 20f;
            barravida.vida2 += 20;

        }
    }


}
