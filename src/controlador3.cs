/*
 * Drives one fighter in a round. Each frame it reads six on-screen buttons, starts attacks, guards
 * and special moves that spend power, walks toward the opponent's published x, and runs short
 * timers that end stuns, knockdowns and effect lifetimes. The flags ataque, ataque2, ataque3,
 * ataque4, golpeado and caido act as a shared lock: while any is set, walking and new attacks
 * wait. Health and power changes are mirrored onto the static barravida3 bars. OnCollisionEnter
 * applies incoming hits by the colliding object's name, and once either side's perdio flag rises
 * the round ends with a scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using FastControls;
public class controlador3 : MonoBehaviour
{

    /// <summary>
    /// Source of the six named buttons that Update reads every frame; when it is null, Awake leaves
    /// every button reference unset.
    /// </summary>
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    /// <summary>
    /// Effect prefabs for hits, guard, knockdown and special moves; each has a private field below
    /// that holds its spawned copy, and some timers later destroy that copy.
    /// </summary>
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    public GameObject spoder3;
    public GameObject sla2;

    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pecubriendo;
    private GameObject pcaido;
    private GameObject psla;
    private GameObject pspoder3;
    private GameObject psla2;


    Vector2 PosicionInicial;
    [SerializeField] private float SwipMinY;
    [SerializeField] private float SwipMinX;

    bool ataque;
    float tiempoataque;
    /// <summary>
    /// Only x is written here, once per frame, with this fighter's horizontal position.
    /// </summary>
    public static float x, y, z;


    int golpe = 1;
    int palomita;


    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;

    /// <summary>
    /// Health and power; Start restores these same starting values, and 256 is also the cap that
    /// power regeneration refills to.
    /// </summary>
    float vida = 300;
    float poder = 256;
    bool golpeado;
    float tiempogolpeado;
    float tiempocaido;
    bool caido;


    bool corriendo;
    bool cubriendo;
    bool cubrido;

    float tiemposonidos;
    bool bsespada;
    bool bspuño;
    bool bpspatada;
    float tiempopoder;
    float tiempoperder;
    /// <summary>
    /// Raised on every frame once health is zero or below; being static, other scripts can poll it.
    /// </summary>
    public static bool perdio;
    /// <summary>
    /// Raised when the A special's effect spawns; being static, other scripts can read it.
    /// </summary>
    public static bool pespecial;
    bool slah;
    bool slah2;
    float tiempogolpe;
    float tiempogolpe2;
    bool ataque2;
    bool ataque3;
    bool ataque4;
    float tiempoa1;
    float tiempoa2;
    float tiempoa3;
    float tiempoa4;
    bool sl;
    bool sl2;
    bool bmover;
    float tiempomover;
    bool sncaido;
    Button mButtonA;
    Button mButtonB;
    Button mButtonC;
    Button mButtonD;
    Button mButtonE;
    Button mButtonF;
    bool ps2;
    float tiempocubrio;
    /// <summary>
    /// Guards the win counter so that it goes up once per round rather than on every frame of the
    /// cheer.
    /// </summary>
    bool ganado;
    private void Awake()
    {
        if (fastControlsRenderer != null)
        {
            mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
            mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
            mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
            mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
            mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
            mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
        }
    }

    /// <summary>
    /// Resets every flag, every timer and the shared barravida3 bars so that a reloaded scene
    /// starts a fresh round; clearing game3.cadena keeps an earlier result text from carrying over.
    /// </summary>
    void Start()
    {
        ps2 = false;
        game3.cadena = string.Empty;
        ganado = false;
        tiempocubrio = 0;
        sncaido = false;
    bmover = true;
tiempomover = 0;
 tiempogolpe2 = 0;
        slah2 = false;
        sl2 = false;
        sl = false;
        ataque = false;
ataque2 = false;
ataque3 = false;
ataque4 = false;
pespecial = false;
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;
corriendo = false;
        golpe = 1;
        caido = false;
        golpeado = false;
        cubriendo = false;
        cubrido = false;
        tiempoperder = 0;
        vida = 300;
        poder = 256;
        tiemposonidos = 0;
        tiempopoder = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoataque = 0;
        perdio = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Health of zero or below falls through to the death branch at the end.
        if (vida > 0)
        {
            // The opponent is down: play the cheer, count the win once, then wait 2 seconds before
            // changing scene.
            if(enemy3.perdio == true)
            {
                anim.CrossFade("cheer");
                               if(ganado == false)
                {
                    game3.palomitawarrio += 1;
                    ganado = true;
                }
                
                // A counter above 1 loads scene 2. Otherwise the round number advances and scene 7
                // is loaded with "YOU WIN". Example: the first win sets the counter to 1, so the
                // else branch runs.
                if(game3.palomitawarrio>1)
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(2);
                        tiempoperder = 0;
                    }
                }

                else
                {
                     tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game3.round += 1;
                        game3.cadena="YOU WIN";
                        SceneManager.LoadScene(7);
                        tiempoperder = 0;
                    }
                }
            }

            else
            {
                
                // This timer keeps counting while power is full and resets only when a refill
                // happens. After a long stretch at full power, the first spend is therefore
                // refilled on the very next frame.
                tiempopoder += 1f * Time.deltaTime;
                // Power regenerates 50 every 5 seconds while below 256, up to 256: for example
                // 236 becomes 256.
                if (tiempopoder > 5f && poder < 256)
                {
                    // Power and its bar are clamped separately. They start equal and take the same
                    // deductions, so they stay equal.
                    poder = Mathf.Min(poder + 50f, 256f);
                    barravida3.vida3 = Mathf.Min(barravida3.vida3 + 50, 256);
                    tiempopoder = 0;
                }
                // Publishes this fighter's x both statically and into game3.xw. The walking check
                // below reads the opponent's position from game3.xe.
                x = transform.position.x;
                game3.xw = transform.position.x;
                // The punch, sword and kick effect timers all share tiemposonidos. When two of
                // them are active at once, the timer advances twice per frame, so overlapping
                // effects shorten each other's lifetime.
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

                // Guard window: for 1 second after a guard, cubrido makes OnCollisionEnter ignore
                // every hit and also blocks a new guard.
                if (cubrido == true)
                {
                    tiempocubrio += 1f * Time.deltaTime;
                    if (tiempocubrio > 1f)
                    {
                        cubrido = false;
                        tiempocubrio = 0;
                    }
                }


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

                if (slah2 == true)
                {
                    tiempogolpe2 += 1f * Time.deltaTime;
                    if (tiempogolpe2>0.2f && sl2==false)
                    {
                        psla2 = (GameObject)Instantiate(sla2, new Vector3(transform.position.x, transform.position.y + 2, -10), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1)
                    {
                        tiempogolpe2 = 0;
                        slah2 = false;
                        sl2 = false;
                    }
                }

                // Slash for the B attack: the slash effect appears 0.5 seconds in, sl keeps it to
                // a single copy, and the whole state clears at 1 second.
                if (slah == true)
                {
                    tiempogolpe += 1f * Time.deltaTime;
                    if (tiempogolpe > 0.5f && sl==false)
                    {
                        psla = (GameObject)Instantiate(sla, new Vector3(transform.position.x - 0.2f, transform.position.y + 1, -9), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe > 1)
                    {
                        tiempogolpe = 0;
                        slah = false;
                        sl = false;
                    }
                }


                // Removes the kick effect. D sets bpspatada at the press, while F sets it only
                // when its projectile spawns 1 second later.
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

                // Opponent's special: 60 damage and a knockdown. There is no cubrido check, so it
                // lands even during the guard window. Clearing the flag here makes it apply once.
                if(enemy3.pespecial==true)
                {
                    vida -= 60f;
                    barravida3.vida -= 60;
                    anim.CrossFade("recover");
                    caido = true;
                    enemy3.pespecial = false;
                }

                // Knockback: for 1 second after Start or after a slime-ball hit, the fighter
                // slides 0.1 left per frame, and it stops moving once x is -11 or less.
                if(bmover==true)
                {
                    tiempomover += 1f * Time.deltaTime;
                    if (x > -11)
                    {
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                    }
                    if(tiempomover>1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }


                // A knockdown lasts 2.3 seconds. The scaido effect spawns once at 1 second
                // (sncaido guards it) and is destroyed at the end, which also clears any stun.
                if (caido == true)
                {
                    tiempocaido += 1f * Time.deltaTime;
                    if (tiempocaido >1f && sncaido==false)
                    {
                        pcaido = (GameObject)Instantiate(scaido, new Vector3(transform.position.x+2, transform.position.y, -10), sespada.transform.rotation);
                        sncaido = true;
                    }
                    if (tiempocaido > 2.3f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0;
                        sncaido = false;
                    }


                }

                // Hit stun ends after 0.5 seconds.
                if (golpeado == true)
                {
                    tiempogolpeado += 1f * Time.deltaTime;
                    if (tiempogolpeado > 0.5f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }

                }

                // F move: the projectile and its 50-power cost come 1 second after the press.
                // Setting bpspatada at that point lets the shared timer remove the kick effect
                // spawned at the press.
                if(ataque2==true)
                {
                    tiempoa2 += 1f * Time.deltaTime;
                    if(tiempoa2>1f)
                    {
                        pspoder = (GameObject)Instantiate(spoder, new Vector3(transform.position.x+1, transform.position.y+1.8f, -10), spoder.transform.rotation);
                        bpspatada = true;
                        poder -= 50f;
                        barravida3.vida3 -= 50;
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }

                // A special: at 0.6 seconds it spawns its effect, raises pespecial and spends 150
                // power, once per use because ps2 guards it. The fighter then stays locked until 4
                // seconds.
                if(ataque3==true)
                {
                    tiempoa3 += 1f * Time.deltaTime;
                    if (tiempoa3 > 0.6f && ps2==false)
                    {
                        pspoder2 = (GameObject)Instantiate(spoder2, new Vector3(transform.position.x + 1.5f, transform.position.y + 3, -10), spoder3.transform.rotation);
                        pespecial = true;
                        poder -= 150f;
                        barravida3.vida3 -= 150;
                        ps2 = true;
                    }
                    if (tiempoa3 > 4f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                        ps2 = false;
                    }
                }

                // The D move only holds the lock for 1.24 seconds.
                if(ataque4==true)
                {
                    tiempoa4 += 1f * Time.deltaTime;
                    if(tiempoa4>1.24f)
                    {
                        ataque4 = false;
                        tiempoa4 = 0;
                    }
                }

                // The fighter walks or idles only when no attack, stun or knockdown is active.
                if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    // Idle window of 1 unit, lying 1.5 to 2.5 units left of the opponent. Example:
                    // with game3.xe at 5, the fighter idles for x between 2.5 and 3.5. Outside the
                    // window it always steps 0.1 to the right, whichever side it is on.
                    if (x > game3.xe - 2.5f && x < game3.xe - 1.5f)
                    {
                        anim.CrossFade("idle");
                        corriendo = false;
                    }

                    else
                    {
                        anim.CrossFade("run");


                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;

                    }

                }

                

                // B and E share ataque and its 1-second lock.
                if (ataque == true)
                {
                    tiempoataque += 1f * Time.deltaTime;
                    if (tiempoataque > 1f)
                    {
                        ataque = false;
                        tiempoataque = 0;
                    }
                }


                // The guard skips the free-action check, so it works in the middle of an attack.
                // It costs 20 power and needs at least 20.
                if (mButtonC.isDown && cubrido == false && poder >= 20)
                {
                    pecubriendo = (GameObject)Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), ecubriendo.transform.rotation);
                    cubrido = true;
                    poder -= 20f;
                    barravida3.vida3 -= 20;



                }


                // Buttons are checked in the order B, A, D, F, E, and each one sets a lock flag.
                // If several are down in one frame, only the first that qualifies starts. Example:
                // with B and E both held, B sets ataque and E's check fails.
                if (mButtonB.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    anim.CrossFade("attack01");
                    ataque = true;
                    tiempoataque = 0;
                    slah = true;

                }

                // The A move also needs the 150 power it costs, and F more than 50, at the moment
                // of the press.
                if (mButtonA.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false && poder >= 150)
                {
                    anim.CrossFade("angry");

                    ataque3 = true;
                    tiempoa3 = 0;
                    ps2 = false;
                }

                // D: plays attack02, spawns the kick effect 2 units ahead, and holds the ataque4
                // lock.
                if (mButtonD.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    anim.CrossFade("attack02");
                    ataque4 = true;
                    tiempoa4 = 0;
                    golpe = 2;
                    pspatada = (GameObject)Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                    bpspatada = true;

                    

                }
                // F: plays attack03 and spawns the kick effect now. The projectile, the power cost
                // and the effect's removal all come from the ataque2 timer.
                if (mButtonF.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false && poder > 50)
                {
                    anim.CrossFade("attack03");
                    ataque2 = true;
                    tiempoa2 = 0;
                    golpe = 4;
                    pspatada = (GameObject)Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                }

                // E is the sword strike: it takes the 1-second ataque lock and spawns a sword
                // effect 2 units ahead, which the shared timer removes after about a second.
                if (mButtonE.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    anim.CrossFade("attack02");
                    ataque = true;
                    tiempoataque = 0;
                    golpe = 1;
                    psespada = (GameObject)Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                    bsespada = true;


                }




                


            }

        }

        else
        {
           
            // Runs on every frame once health is zero or below, so perdio stays raised.
            anim.CrossFade("death");
            perdio = true;
        }
    }


    /// <summary>
    /// Hits are matched by the colliding object's name. Every branch is skipped while knocked down
    /// or during the guard window.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // Each of the three named colliders cancels any attack, stuns for 0.5 seconds and deals 10
        // damage with a blood effect. Clearing ataque3 before its 0.6-second mark cancels the
        // special before any power is spent.
        if (collision.gameObject.name == "Bip01_L_Finger1Nub" && caido == false && cubrido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2, -10), Sangrepokita.transform.rotation);
            vida -= 10f;
            barravida3.vida -= 10;









        }
        if (collision.gameObject.name == "Bip01_L_Finger3Nub" && caido == false && cubrido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation);
            vida -= 10f;
            barravida3.vida -= 10;











        }

        if (collision.gameObject.name == "Bip01_R_Finger3Nub" && caido == false && cubrido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = (GameObject)Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y+1.5f, -10), Sangrepokita.transform.rotation);
            vida -= 10f;
            barravida3.vida -= 10;











        }


        // Slime ball: a knockdown instead of a stun, 30 damage, and the 1-second leftward
        // knockback.
        if (collision.gameObject.name == "SlimeBallMobile(Clone)" && caido == false && cubrido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("recover");
            caido = true;
            
            vida -= 30f;
            barravida3.vida -= 30;

            bmover = true;





        }


    }


}
