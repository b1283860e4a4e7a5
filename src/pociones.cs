/*
 * Lets the player drag one of six entries of poc with the mouse onto the rt target. A drop applies
 * that entry: it changes the armature's form, shows coloured smoke and switches the audio track.
 * The static sel (-1 when nothing is held) and cambio (1 for the base form) keep their values
 * across scene loads, so Start can restore the chosen form. On pointer release, antidoto calls
 * sumamada, Normalizar and change in turn to go back to form 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DragonBones;


public class pociones : MonoBehaviour{


	public UnityArmatureComponent anim;
	public RectTransform rt;
	public humo hum;
	public pocion[] poc;
	public Color[] colorhumo;
	/// <summary>
	/// cambio is also the name of the armature animation to play, so cambio 3 plays the animation
	/// named 3.
	/// </summary>
	public static int sel = -1, cambio = 1;
	private Vector2 pant,pact; private Vector3 pact2;
	private float tiempo;
	public float tiempo2,sca2,tiempocambio = 0.15f,sca = 34.25f;
	public string OnMouse = "animtion0", OnMousee = "animtion1";
	public bool existe;
	public int sel2,cambio2;
	public string On1 = "1",On2 = "2",On3 = "3",On4 = "4";
	public float tiempodeHumo = 0.54f;
	public AudioSource[] audat;
	public AudioSource m_MyAudioSource;
	public int sumador;
	public UnityArmatureComponent animm;
	public GameObject au1,au2;

	void Start ()
	{

		// poc needs at least six entries; the first three lose their frasco hover animation, the
		// last three keep it.
		for(int p = 0; p < 6; p++){
			
			poc[p].origen = poc[p].rtpoc.anchoredPosition;

			poc[p].fr = poc[p].rtico2.gameObject.GetComponent<frasco>();

			if(p<3){
				poc[p].fr.animar = false;

			}

		}

		if(anim == null){

			anim = transform.parent.Find("Armature").GetComponent<UnityArmatureComponent>();

		}

		anim.animation.Play(""+cambio,-1);

		// After a reload into a changed form, hides the used potion once Actualizar has shown the
		// potions, and shows its antidote again.
		if(cambio > 1){

			// cambio-2 recovers the dropped index: dropping entry 1 set cambio to 3, so this
			// restores entry 1.
			Actualizar(cambio-2);

			poc[cambio-2].rtpoc.gameObject.SetActive(false);

			poc[cambio-2].antidoto.SetActive(true);

		}

		// Scales mouse pixels to canvas units: a 1200-pixel-high screen gives 0.5, so a 10-pixel
		// drag moves the entry 5 units.
		sca2 = 600f/Screen.height;

	}

	public void sumamada(){

		sumador++;

	}


	public void uno(){

		animm.animation.Play(OnMousee,-1);
		sumador--;
				CancelInvoke("uno");

	}

	public void change(){
		anim.animation.Play(On1,-1);
	}

	void Update ()
	{

		cambio2 = cambio;

		// Forms 1 to 3 show au1 and form 4 shows au2; any other value leaves both as they are.
		if(cambio2 == 1){
			au1.SetActive(true); au2.SetActive(false);
		}

		if(cambio2 == 2){
			au1.SetActive(true); au2.SetActive(false);
		}

		if(cambio2 == 3){
			au1.SetActive(true); au2.SetActive(false);
		}

		if(cambio2 == 4){
			au2.SetActive(true); au1.SetActive(false);
		}

		if(sumador == 1){
			Invoke("uno",tiempodeHumo);
		}

		if(sumador == 0){
			animm.animation.Play(OnMousee,-1);
		}


			if(sel != -1) {
			existe = poc[sel].fr != null;

		}

		sel2 = sel;

		// tiempo is set by a drop or by Normalizar; when it runs out, the armature plays the
		// animation named by cambio, so the form changes shortly after the smoke appears.
		if(tiempo > 0f)
		{
			tiempo -= Time.deltaTime;
			if(tiempo <= 0f){
				anim.animation.Play(""+cambio,-1);
			}
		}

		// Acts only when the mouse has moved since the last frame, shifting the held entry by the
		// pointer's change from pant.
		if(sel != -1 && pact2 != Input.mousePosition)
		{ 
			pact2 = Input.mousePosition;

			pact = Input.mousePosition;

			Vector2 dt = pact-pant;

			poc[sel].rtpoc.anchoredPosition += dt * sca2;

			// The next movement is measured from the point Pospa gives.
			pant = Pospa();
		}
			
		if(Input.GetMouseButtonDown(0))
		{
			
			sel = -1;

			// Scans in index order and stops at the first active entry whose icon rect contains
			// the pointer, so the lower index wins on overlap.
			for(int i = 0; i < 6; i++){

				if(poc[i].rtpoc.gameObject.activeSelf){

					if(poc[i].rtico.rect.Contains(poc[i].rtico.transform.InverseTransformPoint(Input.mousePosition)))
					{

						sel = i; 

						tiempo2 = 1f;

						pant = Pospa();

						poc[sel].fr.Sobre();

						break;

					}

				}

			}

		}

		if(Input.GetMouseButtonUp(0) && sel != -1)
		{
			sumador++;

			// A drop within 160 world units of rt applies the entry; otherwise the entry is only
			// returned to its origin below.
			if(Vector3.Distance(rt.transform.position,poc[sel].rtico.transform.position) < 160){

				Actualizar(sel);

				poc[sel].rtpoc.gameObject.SetActive(false);

				poc[sel].antidoto.SetActive(true);

				// Entries 0 to 2 each have their own smoke colour; entries 3 to 5 share
				// colorhumo[3].
				hum.Mostrar(colorhumo[sel < 3 ? sel : 3]);

				// Entry 0 gives form 2, entry 1 gives form 3 and entry 2 gives form 4; entries 3
				// to 5 return to form 1.
				if(sel < 3){
					cambio = sel+2;
				}else{
					cambio = 1;
				}

				tiempo = tiempocambio;

			}

			poc[sel].rtpoc.anchoredPosition = poc[sel].origen;
			poc[sel].fr.Normal();
			sel = -1;

		}

	}

	/// <summary>
	/// Returns the pointer position plus the gap between rtico2 and the pointer in the held entry's
	/// local space, scaled by sca; Update measures the next drag step from this point.
	/// </summary>
	Vector2 Pospa()
	{

		Vector2 mou = Input.mousePosition;
		Vector2 pos2 = poc[sel].rtpoc.InverseTransformPoint(Input.mousePosition);
		Vector2 dif = poc[sel].rtico2.anchoredPosition - pos2;
		Vector2 dif2 = mou + dif * sca;

		animm.animation.Play(OnMousee,-1);

		return dif2;
	}

	/// <summary>
	/// Returns to form 1: shows smoke in colorhumo[3], sets cambio to 1, hides the first three
	/// antidotes, and returns the first three entries to their origins, shown and playing Idle.
	/// </summary>
	public void Normalizar(){

		hum.Mostrar(colorhumo[3]);

		tiempo = 0.15f;

		animm.animation.Play(OnMousee,-1);

		cambio = 1;

		for(int i = 0; i < 3; i++){

			poc[i].antidoto.SetActive(false);

		}

		animm.animation.Play(OnMousee,-1);

		for(int p = 0; p < 3; p++){

			poc[p].rtpoc.anchoredPosition = poc[p].origen;
			poc[p].rtpoc.gameObject.SetActive(true);
			poc[p].anim.animation.Play("Idle",-1);
			animm.animation.Play(OnMousee,-1);
		}

	}

	/// <summary>
	/// Resets every bottle, mutes all six tracks and unmutes only track n.
	/// </summary>
	public void Actualizar(int n){

		for(int p = 0; p < 6; p++){

			poc[p].rtpoc.anchoredPosition = poc[p].origen;

		}

		animm.animation.Play(OnMouse,-1);

		for(int i  = 0; i < 6; i++){
			audat[i].mute = true;
		}

		// With n of -1 all six tracks stay muted; any other n must be between 0 and 5.
		if(n != -1){
			audat[n].mute = false;
			audat[n].Play();
			m_MyAudioSource.Play();
		}


		for(int p = 0; p < 3; p++){

			poc[p].rtpoc.gameObject.SetActive(true);

			poc[p].anim.animation.Play("Idle",-1);

		}

		for(int p = 3; p < 6; p++){

			poc[p].rtpoc.gameObject.SetActive(false);

		}

	}

}
