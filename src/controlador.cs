using UnityEngine;
using FastControls;
using UnityEngine.SceneManagement;


/// <summary>
/// Player fighter: reads touch buttons each frame, runs timed attack states, and mirrors its health
/// and power into the static HUD fields.
/// </summary>
public class controlador : MonoBehaviour {
	public FastControlsRenderer fastControlsRenderer;
	Button mButtonA;
	Button mButtonB;
	Button mButtonC;
	Button mButtonD;
	Button mButtonE;
	Button mButtonF;
	public Animation anim;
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
	private GameObject psespada;//AQUI EMPIEZAN LAS VARIABLES PARA MANEJAR LAS INSTANCIAS
	private GameObject pspuño;
	private GameObject pspatada;
	private GameObject pspoder;
	private GameObject pspoder2;
	private GameObject pecubriendo;
	private GameObject pcaido;
	private GameObject psla;
	private GameObject pspoder3;
	private GameObject psla2;
	int palomita;
	private Vector2 PosicionInicial;//AQUI PASAN TODAS LAS COSAS DEL SWIPE(NO FUNCIONAN, SE OCUPABA LATER)
	
	[SerializeField]

	
	private float SwipMinY;
	[SerializeField]

	
	private float SwipMinX;
	
	
	
	private bool ataque=false;
	private float tiempoataque=0;
	private int golpe=1;

	
	
	
	private float vida=300; //AQUI EMPIEZAN LAS COSAS DEL JUGADOR
	//variable para atacar
	private float poder=256;
	
	public static float x=0;
	public static float y=0;
	public static float z=0;
	//variable para saber sus sangres
	public GameObject Sangrepokita;
	private GameObject pSangrepokita;
	public GameObject Sangremucha;
	public GameObject Sangremaso;
	private GameObject pSangreMucha;
	private GameObject psangremaso;
	
	
	private bool golpeado = false;//AQUI VAN LOS QUE DETERMINAN LOS TIEMPOS CON EL MOUSE Y BOOLEANOS
	private float tiempogolpeado=0;
	private float tiempocaido=0;
	private bool caido=false;
	
	private bool corriendo=false;
	private bool cubriendo=false;
	private bool cubrido = false;
	
	private float tiemposonidos=0;
	private bool bsespada=false;
	private bool bspuño=false;
	private bool bpspatada=false;
	private float tiempopoder =0;
	private float tiempoperder=0;
	public static bool perdio = false;
	
	public static bool pespecial = false;
	
	private bool slah=false;
	private bool slah2=false;
	private float tiempogolpe = 0;
	private float tiempogolpe2 = 0;
	
	private bool ataque2=false;
	private bool ataque3=false;
	private bool ataque4 = false;
	
	private float tiempoa1=0;
	private float tiempoa2 = 0;
	private float tiempoa3 = 0;
	private float tiempoa4 = 0;
	
	private bool sl=false;
	private bool sl2=false;
	
	private bool bmover = false;
	private float tiempomover=0;
	
	private bool sncaido=false;
	
	// Use this for initialization
	void Awake () {
		// With no renderer assigned the buttons stay null and Update will throw when it reads
		// them.
		if (fastControlsRenderer != null) {
			mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
			mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
			mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
			mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
			mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
			mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
		}
		
	}
	
	
	
	bool ps2=false;//variable para el ataque3 
	private float tiempocubrio =0;

	
	private bool ganado=false;
	

	void Start () {
		ps2 = false;
		// Start resets every timer, flag and static value, because the round scene is loaded again
		// for each round and statics carry over between loads.
		game.cadena = string.Empty;
		ganado =false;
		tiempocubrio = 0;
		sncaido=false;
		bmover = true;
		tiempomover = 0;
		tiempogolpe2 =0;
		slah2=false;
		sl2=false;
		sl=false;
		ataque = false;
		ataque2=false;
		ataque3=false;
		ataque4 = false;
		pespecial = false;
		// HUD statics must start at the same values as vida and poder, since both are decremented
		// in step afterwards and never resynced.
		barravida.vida = 300; //AQUI EMPIEZAN LAS COSAS DEL JUGADOR
		barravida.vida2 = 0;
		barravida.vida3 = 256;
		barravida.vidadec = 0;
		//variable para atacar
		corriendo=false;
		
		//variable para saber sus sangres
		//golpes jugador
		golpe = 1;
		
		
		caido=false;
		golpeado = false;
		cubriendo = false;
		cubrido = false;
		
		tiempoperder = 0;
		vida=300;
		poder=256;
		tiemposonidos=0;
		tiempopoder =0;
		tiempocaido=0;
		tiempogolpeado =0;
		tiempoataque = 0;
		perdio = false;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (vida>0) {//primero checamos si estamos vivos
		
				if (enemy.perdio) {//playerwins
						

						anim.CrossFade ("cheer");
						
						// ganado keeps the win from being counted on every frame the enemy stays
						// defeated.
						if(!ganado)//primero guardamos cuando se gana ya luego ponemos
						{
							game.palomitawarrio++;
							ganado = true;
						}
						//siempre en cada win se marca la instance, si es la segunda vez que gana muestra el resultado
						if (game.palomitawarrio>1)//cuando gano vemos si se haya hecho otro round
						{
							//SI ES LA SEGUNDA VEZ QUE GANA
							tiempoperder = tiempoperder + 1 * Time.deltaTime; 
							
							if (tiempoperder > 2) {//esperamos 2 segundos
								
								SceneManager.LoadScene (6);//ponemos el fin del juego
								tiempoperder = 0;
							}
						}
						else
						{
							//CUANDO NOMAS GANO 1 VEZ
							tiempoperder = tiempoperder + 1 * Time.deltaTime; //esperamos 2 segundos
							
							if (tiempoperder > 2) {
								game.round++;
								game.cadena="YOU WIN";
								SceneManager.LoadScene (1);
								tiempoperder = 0;
							}
						}
				} //TERMINO PLAY WINS
				else {//AQUI COMIENZA UNA PELEA Y SI NO GANO TODAVIA WIN
			
	
						tiempopoder = tiempopoder + 1 * Time.deltaTime;//siempre checo la energía
			
						// Regeneration adds 50, up to the 256 that poder and the power bar start
						// at.
						if (tiempopoder > 5 && poder < 256) {//despues de 5 segundos la regenero
								poder = Mathf.Min (poder + 50, 256);
								barravida.vida3 = Mathf.Min (barravida.vida3 + 50, 256);
								tiempopoder = 0;
						}//cuando termina el poder
			
					//mando la columna
					x = transform.position.x;
					// Position is published for the enemy script, which uses it to approach.
					game.xw = transform.position.x;

					//Checo si se instancio el puño
					if (bspuño) {//si se intancio espero mill segundos
							// tiemposonidos is shared by the fist, sword and kick effects, so
							// overlapping effects advance and reset the same timer.
							tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
				
							if (tiemposonidos > 1) {//choco espero que se destruya y aumenta la fuerza y la tecnica
									Destroy (pspuño);
									bspuño = false;
									tiemposonidos = 0;
						
							}//cuando se destruye la espada
					}//cuando se instancio la espada
			
					if(cubrido)
					{
						tiempocubrio = tiempocubrio + 1*Time.deltaTime;
					
						if(tiempocubrio>1)
						{
							cubrido=false;
						
							tiempocubrio =0;
						}
					}
					if (bsespada) {//si se intancio espero mill segundos
						tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
						
						if (tiemposonidos > 1) {//choco espero que se destruya y aumenta la fuerza y la tecnica
							Destroy (psespada);
							bsespada = false;
							tiemposonidos = 0;
							
						}//cuando se destruye la espada
					}//cuando se instancio la espada


					//esta son los parametros del ataque en las piernas
					if (slah2) {
							tiempogolpe2 = tiempogolpe2 + 1 * Time.deltaTime;
							// sl is set here while sl2 is tested, so this branch keeps
							// instantiating every frame between 0.2 and 1 seconds.
							if (tiempogolpe2 > 0.2f && !sl2) {
									psla2 = (GameObject)Instantiate (sla2, new Vector3 (transform.position.x, transform.position.y + 2, -10), sla.transform.rotation);
									sl = true;
							}
							if (tiempogolpe2 > 1) {
									tiempogolpe2 = 0;				
									slah2 = false;
									sl2 = false;
							}
					}//cuando se hace el ataque de las piernas
			
					//esto es la rebanada
					if (slah) {
							tiempogolpe = tiempogolpe + 1 * Time.deltaTime;
							// The slash effect spawns once, half a second into the swing, guarded
							// by sl until the swing ends at one second.
							if (tiempogolpe > 0.5f && !sl) {
									psla = (GameObject)Instantiate (sla, new Vector3 (transform.position.x - 0.2f, transform.position.y + 1, -9), sla.transform.rotation);
									sl = true;
							} 
							if (tiempogolpe > 1) {
									tiempogolpe = 0;				
									slah = false;
									sl = false;
							}
					}//CUANDO SE HACE LA REBANADA
					
			
					if (bpspatada) {//si se intancio espero mill segundos
							tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
				
							if (tiemposonidos > 1) {//choco espero que se destruya y aumenta la fuerza y la tecnica
									Destroy (pspatada);
									bpspatada = false;
									tiemposonidos = 0;
						
							}//cuando se destruye la espada
					}//cuando se instancio el ataque2 caer al suelo
			
					//ESPECIAL ENEMIGO
					if (enemy.pespecial) {//si esta invocando el espcial el enemigo
							// The enemy special deals damage once and then clears the enemy's
							// flag, so the hit lands only on the frame it is seen.
							vida = vida - 50;
							barravida.vida = barravida.vida - 50;
							anim.CrossFade ("recover");
							caido = true;
							enemy.pespecial = false;
					}//ESPECIAL ENEMIGO
			
					//aqui se mueve cuando lo pegan
					if (bmover) {
							tiempomover = tiempomover + 1 * Time.deltaTime;
							// Knock-back pushes left by 0.1 per frame for one second, stopping at
							// x -11 so the fighter stays on stage.
							if (x > -11) {
									transform.position = new Vector3 (transform.position.x - 0.1f, transform.position.y, transform.position.z);
							}
							if (tiempomover > 1) {
									bmover = false;
									tiempomover = 0;				
						
							}
					}
			
					//se destruye el caido
			
					if (caido) {//si se intancio espero mill segundos
							tiempocaido = tiempocaido + 1 * Time.deltaTime;
				// sncaido makes the fallen effect spawn once, after one second; it is destroyed
				// and the state cleared at 2.3 seconds.
				if (tiempocaido > 1 &&!sncaido) {
					
					pcaido = (GameObject)Instantiate (scaido, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
					sncaido=true;
				}
							if (tiempocaido > 2.3f) {//choco espero que se destruya y aumenta la fuerza y la tecnica
									Destroy (pcaido);
									caido = false;
									golpeado = false;
									tiempocaido = 0;
					sncaido=false;
							}//cuando se destruye la espada
					}//cuando se instancio la espada
			
					//despues del golpe espero 0.5 segundos para ponerme en posicion
					if (golpeado) {
							tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
				
							if (tiempogolpeado > 0.5f) {
									golpeado = false;
									tiempogolpeado = 0;
								
							}
					}
			
					//espero un segundo despues de instanciar caer al suelo
					if (ataque2) {
							tiempoa2 = tiempoa2 + 1 * Time.deltaTime;
							// The power attack takes one second of wind-up before its effect
							// spawns and 50 power is spent; the 50 is checked only when the button
							// is pressed.
							if (tiempoa2 > 1) {
									pspoder = (GameObject)Instantiate (spoder, new Vector3 (transform.position.x + 1, transform.position.y + 1.8f, -10), spoder.transform.rotation);
									bpspatada = true;
									poder = poder - 50;
									barravida.vida3 = barravida.vida3 - 50;
									ataque2 = false;
									tiempoa2 = 0;
							}
					}
			
					//POR AQUI ATAQUE TRES
			
					if (ataque3) {
							tiempoa3 = tiempoa3 + 1 * Time.deltaTime;
							// ps2 keeps the special from firing again during its four-second
							// state; it costs the 150 that the button asks for.
							if ((tiempoa3 > 0.6f) && !ps2) {
									pspoder3 = (GameObject)Instantiate (spoder3, new Vector3 (transform.position.x + 1.5f, transform.position.y + 0.1f, -10), spoder3.transform.rotation);
									pspoder2 = (GameObject)Instantiate (spoder2, new Vector3 (transform.position.x + 1.5f, transform.position.y, -10), spoder3.transform.rotation);
									pespecial = true;
									poder = poder - 150;
									barravida.vida3 = barravida.vida3 - 150;
									ps2 = true;
							}
							if (tiempoa3 > 4) {
									ataque3 = false;
									tiempoa3 = 0;
									ps2 = false;
				
							}
					}
					//UN SEGUNDO DESPES DE SACAR EL ATAQUE TRES LO DESACTIVO
					
			
					if (ataque4) {
							tiempoa4 = tiempoa4 + 1 * Time.deltaTime;
							if (tiempoa4 > 1.24f) {
									ataque4 = false;
									tiempoa4 = 0;
							}
					}//desactivamos ataque cuarto(funciona todo como la rebanada)
					
			
			
					//LARGAMOS EL IDLE
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
				
							// Standing still only in the band 1.5 to 2.5 units left of the enemy;
							// otherwise the fighter runs right 0.1 per frame, so it never retreats
							// on its own.
							if (x > game.xe - 2.5f && x < game.xe - 1.5f) {
									anim.CrossFade ("idle");
									corriendo = false;
							} else {
									anim.CrossFade ("run");
									transform.position = new Vector3 (transform.position.x + 0.1f, transform.position.y, transform.position.z);
									corriendo = true;
							}
					}//AQUI CHECAMOS SI ESTAMOS CORRIENDO O EN IDLe con estatico 2.6 y 1.6
			
			
			
					//aqui cuando cambiamos los tiempos del respawn de ataque e instanciamos las particulas del ui
					if (ataque) {
							tiempoataque = tiempoataque + 1 * Time.deltaTime;
							if (tiempoataque > 1) {
				
									ataque = false;				
									tiempoataque = 0;
							}
					}
			
					//AQUI SE CHECAN CONTROLES
					//C PARA CUBRIR
					if (mButtonC.isDown && !cubrido && poder >= 20) {
							pecubriendo = (GameObject)Instantiate (ecubriendo, new Vector3 (transform.position.x, transform.position.y, -10), ecubriendo.transform.rotation);
			
							cubrido = true;
							poder = poder - 20;
							barravida.vida3 = barravida.vida3 - 20;
				
					}//TERMINAN CONTROLES DE CUBRIR
			
			
					//CONTROL PARA EL ATAQUE NORMAL 2;
					if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
				
							anim.CrossFade ("attack01");
							ataque = true;
							tiempoataque = 0;
							slah = true;
				
					}
			
			
					//CONTROL PARA EL ATAQUE NORMAL 1;
					if (mButtonA.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150) {
				
							anim.CrossFade ("angry");
							ataque3 = true;
							tiempoa3 = 0;
							ps2 = false;
				
					}
			
			
			
					if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
				
							anim.CrossFade ("attack02");
							ataque4 = true;
							tiempoa4 = 0;
							golpe = 2;
							pspatada = (GameObject)Instantiate (spatada, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
							bpspatada = true;
					}//controla el ataque4 como el anterior
			
					//AQUI CONTROLAMOS ESPCIAL PARA ATACAR
					if (mButtonF.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50) {
				
							anim.CrossFade ("attack03");
							ataque2 = true;
							tiempoa2 = 0;
							golpe = 4;
							pspatada = (GameObject)Instantiate (spatada, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
					}//controlamos el especial
			
					//CUANDO DAMOS T INSTANCIAMOS LA ESPADA
					if (mButtonE.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
				
							anim.CrossFade ("attack02");
							ataque = true;
							tiempoataque = 0;
							golpe = 1;
							psespada = (GameObject)Instantiate (sespada, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
							bsespada = true;
					}
				
				}//TERMINA PARTE DE PELEA
		}//termina si estas vivo
		//si se te acaba la barra
		else {
				anim.CrossFade ("death");
				perdio = true;
		}//AQUI TERMINA SI TE MUERES
		

	
		
	}//termina update
	
	//COSAS COLISIONES
	void OnCollisionEnter(Collision collision) 
	{
		// Enemy hits are recognised by the colliding object's name; renaming those bones or
		// objects in the enemy model stops the damage.
		if(collision.gameObject.name ==  "Bip01_L_Finger1Nub"&&!caido&&!cubrido) {
			
			ataque=false;
			ataque2=false;
			ataque3=false;
			ataque4=false;
			caido=false;
			anim.CrossFade("hit");
			golpeado=true;
			pSangrepokita = (GameObject)Instantiate(Sangrepokita, 
			                                                  new Vector3(transform.position.x, transform.position.y+2,-10), 
			                                                  Sangrepokita.transform.rotation);
			// Health and the HUD width drop together; five points is five pixels of the 300-wide
			// bar.
			vida = vida -5;
			barravida.vida -= 5;
			
			
			
			
		}//IF DE ARMA1
		
		if(collision.gameObject.name ==  "Cylinder01"&&!caido&&!cubrido) {
			ataque=false;
			ataque2=false;
			ataque3=false;
			ataque4=false;
			caido=false;
			anim.CrossFade("hit");
			golpeado=true;
			pSangrepokita = (GameObject)Instantiate(Sangrepokita, 
			                                        new Vector3(transform.position.x, transform.position.y+1,-10), 
			                                        Sangrepokita.transform.rotation);
			vida = vida -5;
			barravida.vida -= 5;
		}//IF DE ARMA2
		
		if(collision.gameObject.name ==  "Bip02_R_Toe0Nub"&&!caido&&!cubrido) {
			ataque=false;
			ataque2=false;
			ataque3=false;
			ataque4=false;
			caido=false;
			anim.CrossFade("hit");
			golpeado=true;
			pSangrepokita = (GameObject)Instantiate(Sangrepokita, 
			                                        new Vector3(transform.position.x, transform.position.y+1,-10), 
			                                        Sangrepokita.transform.rotation);
			vida = vida -5;
			barravida.vida -= 5;
		}//IF DE LA COLA
		
		
		//SI ME PEGA EL BOLON ME LAS REGRESO
		if (collision.gameObject.name == "FireBeamMobile(Clone)" && !caido && !cubrido) {
							ataque = false;
							ataque2 = false;
							ataque3 = false;
							ataque4 = false;
							golpeado = false;
							anim.CrossFade ("recover");
							caido = true;
							vida = vida - 20;
							barravida.vida = barravida.vida - 20;
							bmover = true;
				
					}//termina bola de fuego
	
	}//OnCollisionEnter
}//termina clase completa
