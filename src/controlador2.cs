/*
 * Drives a player fighter in a one-on-one Unity round. Each live frame it reads six on-screen
 * buttons, advances timer flags for attacks, hit-stun, knockdown, blocking and effects, and
 * mirrors health and power into barravida2's static bars. Opponent state arrives through statics
 * on enemy2 and game2, and this class publishes its own x, perdio and pespecial in return. Damage
 * comes from OnCollisionEnter, matched by the colliding object's name, and from enemy2.pespecial
 * polled in Update. Rounds end by loading a scene two seconds after the opponent loses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using FastControls;


public class controlador2 : MonoBehaviour {
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    /// <summary>
    /// Prefabs spawned as effects and projectiles at offsets from this fighter, mostly at z -10;
    /// several calls borrow another prefab's rotation, such as sespada's for the kick and knockdown
    /// effects.
    /// </summary>
    public GameObject sespada, spuño, spatada, spoder, spoder2, ecubriendo, scaido,sla,spoder3,sla2;
    /// <summary>
    /// Instances returned by Instantiate; pspuño, psespada, pspatada and pcaido are destroyed by
    /// their timers, the others are not destroyed in this class.
    /// </summary>
    private GameObject psespada, pspuño, pspatada, pspoder, pspoder2, pecubriendo, pcaido,psla, pspoder3, psla2;
    private Vector2 PosicionInicial;
    private int golpe = 1;
    [SerializeField]
    private float SwipMinY, SwipMinX;
    /// <summary>
    /// Health starts at 300 and power at 256, which is also the regen cap; every change to these is
    /// mirrored into barravida2.vida and barravida2.vida3, so the two must always change together.
    /// </summary>
    private float vida = 300, poder = 256;
    /// <summary>
    /// Copied from this fighter's position once per live frame; the slide and range checks later in
    /// that frame use this copy, not the position they change.
    /// </summary>
    public static float x = 0;
    private bool ataque;
    private float tiempoataque;
    public static float y,z;
    private int palomita;
    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    private GameObject pSangrepokita, pSangreMucha, psangremaso;
    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    private bool caido;
    private bool corriendo;
    private bool cubriendo, cubrido;
    private float tiemposonidos;
    /// <summary>
    /// Each flag starts a one-second wait on the shared tiemposonidos timer, after which its effect
    /// instance is destroyed.
    /// </summary>
    private bool bsespada, bspuño, bpspatada, ps2;
    private float tiempopoder;
    private float tiempoperder,tiempocubrio;
    public static bool perdio;
    public static bool pespecial;
    /// <summary>
    /// slah delays button B's slash effect; ganado lets the win count rise only once per round.
    /// </summary>
    private bool slah,slah2,ganado;
    private float tiempogolpe,tiempogolpe2;
    private bool ataque2, ataque3, ataque4;
    private float tiempoa1, tiempoa2, tiempoa3, tiempoa4;
    private bool sl, sl2,bmover;
    private float tiempomover;
    private bool sncaido;
    Button mButtonA;
    Button mButtonB;
    Button mButtonC;
    Button mButtonD;
    Button mButtonE;
    Button mButtonF;
    /// <summary>
    /// Buttons are looked up by name only when a renderer is assigned, yet Update reads all six
    /// every live frame, so the renderer and these button names are needed before play.
    /// </summary>
    void Awake()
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
    // Use this for initialization
    void Start () {
        // Resets round state, including barravida2's statics and game2.cadena, so each start has
        // full health and power; bmover starts true, so every round opens with a one-second slide
        // to the left.
        ps2 = false;
        game2.cadena = string.Empty;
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
        barravida2.vida = 300;
        barravida2.vida2 = 0;
        barravida2.vida3 = 256;
        barravida2.vidadec = 0;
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
	void Update () {
        // Health decides the whole frame: above zero it runs win handling, timers and input; at
        // zero or below it only plays death and raises perdio.
        if (vida > 0)
        {

            // The opponent's loss takes priority over every timer and input, so from then on this
            // fighter only cheers.
            if (enemy2.perdio)
            {
                anim.CrossFade("cheer");
                if (!ganado)
                {
                    game2.palomitawarrio++;
                    ganado = true;
                }
                // palomitawarrio counts round wins and is not reset in Start: going from 0 to 1
                // bumps the round and loads scene 5 with the YOU WIN text after 2 s, while going
                // from 1 to 2 loads scene 8 instead.
                if (game2.palomitawarrio > 1)
                {
                    tiempoperder = tiempoperder + 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        SceneManager.LoadScene(8);
                        tiempoperder = 0f;
                    }
                }
                else
                {
                    tiempoperder = tiempoperder + 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        game2.round++;
                        game2.cadena = "YOU WIN";
                        SceneManager.LoadScene(5);
                        tiempoperder = 0f;
                    }
                }
            }
            else
            {
                // Adds 50 power every five seconds while below 256, up to 256: 226 becomes
                // 256.
                tiempopoder = tiempopoder + 1 * Time.deltaTime;
                if (tiempopoder > 5 && poder < 256)
                {
                    poder = Mathf.Min(poder + 50, 256);
                    barravida2.vida3 = Mathf.Min(barravida2.vida3 + 50, 256);
                    tiempopoder = 0f;
                }
                x = transform.position.x;
                game2.xw = transform.position.x;
            
                // tiemposonidos is shared by bspuño, bsespada and bpspatada; each active flag adds
                // the frame time, and whichever passes 1 s first resets it for the others too.
                if (bspuño)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;
                    }
                }
                // cubrido is the block window: for 1 s after a press it stops new blocks and makes
                // OnCollisionEnter ignore every hit.
                if (cubrido)
                {
                    tiempocubrio = tiempocubrio + 1 * Time.deltaTime;
                    if (tiempocubrio > 1)
                    {
                        cubrido = false;
                        tiempocubrio = 0f;
                    }
                }
                if (bsespada)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0f;
                    }
                }
                if (slah2)
                {
                    tiempogolpe2 = tiempogolpe2 + 1 * Time.deltaTime;
                    if (tiempogolpe2 > .2f && !sl2)
                    {
                        psla2 = Instantiate(sla2, new Vector3(transform.position.x, transform.position.y+2, -10), sla.transform.rotation) as GameObject;
                        sl = true;
                    }
                    if (tiempogolpe2 > 1)
                    {
                        tiempogolpe2 = 0f;
                        slah2 = false;
                        sl2 = false;
                    }
                }
                // Button B's slash: the effect spawns once at 0.5 s, with sl stopping a spawn on
                // every later frame, and the state clears at 1 s.
                if (slah)
                {
                    tiempogolpe = tiempogolpe + 1 * Time.deltaTime;
                    if (tiempogolpe > .5f && !sl)
                    {
                        psla = Instantiate(sla, new Vector3(transform.position.x-.2f, transform.position.y+1, -9), sla.transform.rotation) as GameObject;
                        sl = true;
                    }
                    if (tiempogolpe > 1)
                    {
                        tiempogolpe = 0f;
                        slah = false;
                        sl = false;
                    }
                }
                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0f;
                    }
                }
                // The opponent's special is polled, not collided, so it costs 60 health and a
                // knockdown even inside the block window; clearing enemy2.pespecial here makes
                // each special land once.
                if (enemy2.pespecial)
                {
                    vida = vida-60;
                    barravida2.vida -= 60;
                    anim.CrossFade("recover");
                    caido = true;
                    enemy2.pespecial = false;
                }
                // The slide moves 0.1 units per frame rather than per second, for one second, and
                // stops past x -11; at 60 frames per second that is up to 6 units.
                if (bmover)
                {
                    tiempomover = tiempomover + 1 * Time.deltaTime;
                    if (x > -11)
                    {
                        transform.position = new Vector3(transform.position.x - .1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }
                // Knockdown lasts 2.3 s: the scaido effect spawns once at 1 s, guarded by sncaido,
                // and is destroyed with the state at 2.3 s, which also clears golpeado.
                if (caido)
                {
                    tiempocaido = tiempocaido + 1 * Time.deltaTime;
                    if (tiempocaido > 1 && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation) as GameObject;
                        sncaido = true;
                    }
                    if (tiempocaido > 2.3f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0f;
                        sncaido = false;
                    }
                }
                // Hit-stun from a light hit blocks every action for 0.5 s.
                if (golpeado)
                {
                    tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
                    if (tiempogolpeado > .5f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0f;
                    }
                }
                // Button F's move fires its projectile at 1 s and only then pays 50 power; setting
                // bpspatada here starts the timer that destroys the kick effect spawned at the
                // press, so that effect lasts about 2 s.
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + 1 * Time.deltaTime;
                    if (tiempoa2 > 1)
                    {
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x + 1, transform.position.y + 1.8f, -10), spoder.transform.rotation) as GameObject;
                        bpspatada = true;
                        poder = poder - 50;
                        barravida2.vida3 -= 50;
                        ataque2 = false;
                        tiempoa2 = 0f;
                    }
                }
                // The special spawns its projectile once at 0.6 s, guarded by ps2, and costs the
                // 150 power that the press requires.
                if (ataque3)
                {
                    tiempoa3 = tiempoa3 + 1 * Time.deltaTime;
                    if (tiempoa3 > .6f&&!ps2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x +1.5f, transform.position.y + 3, -10), spoder3.transform.rotation) as GameObject;
                        pespecial = true;
                        poder = poder-150;
                        barravida2.vida3 -= 150;
                        ps2 = true;
                    }
                    if(tiempoa3 > 4)
                    {
                        ataque3 = false;
                        tiempoa3 = 0f;
                        ps2 = false;
                    }
                }
                if (ataque4)
                {
                    tiempoa4 = tiempoa4 + 1 * Time.deltaTime;
                    if (tiempoa4 > 1.24f)
                    {
                        ataque4 = false;
                        tiempoa4 = 0f;
                    }
                }
                // Idle or chase only when no action or stun is active. With game2.xe at 5, x
                // between 2.5 and 3.5 idles; any other x adds 0.1 per frame, so the fighter only
                // ever steps toward larger x.
                if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {

                    if (x > game2.xe - 2.5f && x < game2.xe - 1.5f)
                    {
                        anim.CrossFade("idle");
                        corriendo = false;
                    }
                    else
                    {
                        anim.CrossFade("run");
                        transform.position = new Vector3(transform.position.x + .1f, transform.position.y, transform.position.z);
                        corriendo = true;
                    }
                }
                // ataque covers both button B and button E for 1 s; each of those presses resets
                // tiempoataque.
                if (ataque)
                {

                    tiempoataque = tiempoataque + 1 * Time.deltaTime;
                    if (tiempoataque > 1)
                    {

                        ataque = false;
                        tiempoataque = 0f;
                    }
                }
                // Blocking has no state check other than cubrido, so it can start during attacks
                // or while down; each press needs and costs 20 power and holds for one second.
                if (mButtonC.isDown && !cubrido && poder >= 20)
                {
                    pecubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y , -10), ecubriendo.transform.rotation) as GameObject;
                    cubrido = true;
                    poder = poder - 20;
                    barravida2.vida3 -= 20;
                }
                // At most one attack starts per frame: each branch sets a flag the later checks
                // test, so the order of priority is B, A, D, F, then E.
                if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("attack01");
                    ataque = true;
                    tiempoataque = 0f;
                    slah = true;

                }
                // Power is checked here but deducted at 0.6 s; ps2 is cleared so that a special
                // interrupted after its spawn does not suppress the next one's spawn.
                if (mButtonA.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150)
                {
                    anim.CrossFade("angry");
                    ataque3 = true;
                    tiempoa3 = 0f;
                    ps2 = false;

                }
                // Button D sets ataque4, which blocks other actions for 1.24 s. It spawns a kick
                // effect and sets bpspatada, so the sound timer destroys that effect.
                if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("attack02");
                    ataque4 = true;
                    tiempoa4 = 0f;
                    golpe = 2;
                    pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation) as GameObject;
                    bpspatada = true;

                }


                // Needs strictly more than 50 power though it costs 50, so 51 leaves 1 and exactly
                // 50 cannot fire; the kick effect spawns now, while the cost and projectile wait
                // for the ataque2 timer.
                if (mButtonF.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50)
                {
                    anim.CrossFade("attack03");
                    ataque2 = true;
                    tiempoa2 = 0f;
                    golpe = 4;
                    pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation) as GameObject;

                }
                // Button E shares ataque and its 1 s lockout with button B, and spawns the sespada
                // effect that the sound timer destroys after 1 s.
                if (mButtonE.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("attack02");
                    ataque = true;
                    tiempoataque = 0f;
                    golpe = 1;

                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation) as GameObject;
                    bsespada = true;
                }
            }
           
        }
            
        else
        {
            // perdio stays true until Start runs again, and nothing in this class raises vida, so
            // this branch repeats every frame.
            anim.CrossFade("death");
            perdio = true;
        }	
	}

    /// <summary>
    /// Light hits are matched by the colliding object's name: the finger bone, Box01 and Box02 each
    /// deal 10, cancel any attack in progress and start 0.5 s of hit-stun; none land while down or
    /// inside the block window.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Bip01_L_Finger1Nub" && !caido && !cubrido)
        {

            // Clearing ataque2 before its 1 s mark drops the pending projectile and its 50 power
            // cost; clearing ataque3 after 0.6 s leaves the 150 already spent.
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2, -10), Sangrepokita.transform.rotation) as GameObject;
            // vida can fall below zero here; the death branch takes over on the next Update.
            vida = vida - 10;
            barravida2.vida -= 10;


        }
        if (collision.gameObject.name == "Box01" && !caido && !cubrido)
        {

            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation) as GameObject;
            vida = vida - 10;
            barravida2.vida -= 10;


        }
        if (collision.gameObject.name == "Box02" && !caido && !cubrido)
        {

            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation) as GameObject;
            vida = vida - 10;
            barravida2.vida -= 10;


        }
        // A block stops the plasma projectile too; otherwise it deals 30, knocks down and starts the
        // back-slide.
        if (collision.gameObject.name == "RedPlasmaGunMobile(Clone)" && !caido && !cubrido)
        {

            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("recover");
            caido = true;
            vida = vida - 30;
            barravida2.vida -= 30;
            // Restarts the one-second slide toward x -11 used at round start; tiempomover is
            // already 0 whenever bmover is false, because the slide resets it on finishing.
            bmover = true;



        }
    }
}
