/*
 * Handles the player's trigger contacts in a Unity scene and keeps its counters in PlayerPrefs.
 * OnTriggerEnter sorts the touched collider by tag. Hole tags add a coin and load "load_vem". Food
 * tags "1" to "49" are destroyed, counted per tag through contaralimento, and may add experience.
 * "bomb" or "Enemy" hides the hero, stops movement and music, shows over1 and loads "load_perdeu".
 * Update reloads idioma, xp and moeda from PlayerPrefs every frame, so any change to those fields
 * must be saved in the same frame or the next Update overwrites it. The pode flag links the two:
 * OnTriggerEnter sets it to 1 on a loss and Update then keeps hero inactive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ger_player : MonoBehaviour {
	/// <summary>
	/// Its position and rotation place every star and explosion spawned in OnTriggerEnter, rather
	/// than the pose of the object that was touched.
	/// </summary>
	public GameObject boneco_lugar;
	/// <summary>
	/// Saved count for the last food type picked up. It is read before contaralimento adds one, so
	/// it shows the older count until contaralimento refreshes it two seconds later.
	/// </summary>
	public int alimento;
	public GameObject estrela;
	public GameObject explosao;
	/// <summary>
	/// Update sets this active while pode is 0 and inactive while pode is 1, every frame.
	/// </summary>
	public GameObject hero;
	public int hero1;
	/// <summary>
	/// Disabled on a bomb or Enemy contact, so its per-frame callbacks stop running.
	/// </summary>
	public ClickToMove eu;
	/// <summary>
	/// Deactivated on a bomb or Enemy contact.
	/// </summary>
	public GameObject musica1;
	/// <summary>
	/// Activated on a bomb or Enemy contact, in the same step that turns musica1 off.
	/// </summary>
	public GameObject over1;
	/// <summary>
	/// The AudioSource found on comer's GameObject plays once for each food pickup.
	/// </summary>
	public AudioSource comer;
	public int modojogo;

	public int metajogo;
	public int valormeta;
	/// <summary>
	/// Reloaded from "idioma" every frame; nothing else in this class reads it.
	/// </summary>
	public int idioma;
	/// <summary>
	/// Mirrors the saved "xp" float. Food pickups add to the value read in the last Update and save
	/// the sum in the same call.
	/// </summary>
	public float xp;

	/// <summary>
	/// Number of the last food tag hit. contaralimento reads it only after its first yield, so it
	/// uses whatever value is set by the end of the frame.
	/// </summary>
	public int alimtipo;
	/// <summary>
	/// 0 while playing, 1 after a bomb or Enemy contact. Update turns it into hero's active state.
	/// </summary>
	public int pode;
	/// <summary>
	/// Mirrors the saved coin count "moeda". Every change here is saved at once, because Update
	/// reloads it each frame.
	/// </summary>
	public int moeda;
	public int al2;

	/// <summary>
	/// Resetting pode here shows the hero from the first Update, even if the serialized field held
	/// 1.
	/// </summary>
	void Start(){
		pode =0;
	}

	/// <summary>
	/// comecar only waits 0.2 seconds and then ends, so calling restart changes no state in this
	/// class.
	/// </summary>
	public void restart(){
		StartCoroutine (comecar ());
	}

	/// <summary>
	/// This leaves for the results scene after a short delay run by irresultados.
	/// </summary>
	public void sairtorneio(){
		StartCoroutine (irresultados ());
	}
	IEnumerator comecar(){
	
		yield return new WaitForSeconds (0.2f);
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so the delay does not finish while Time.timeScale is 0.
	/// </summary>
	IEnumerator irresultados(){
	
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel ("resultados");

	}

	/// <summary>
	/// This waits to the end of the frame, when OnTriggerEnter has set alimtipo, and adds one to the
	/// count saved under "food"+alimtipo at once, so a pickup just before a scene change is kept.
	/// Two seconds later alimento shows the count saved for the last food picked up.
	/// </summary>
	IEnumerator contaralimento(){
		// If two food triggers fire in the same frame, both coroutines resume after the last
		// alimtipo was set, so that one key receives both increments.
		yield return new WaitForEndOfFrame ();
		// GetInt returns 0 for a key not yet saved, so the first pickup of a type stores 1.
		PlayerPrefs.SetInt ("food"+alimtipo, PlayerPrefs.GetInt ("food"+alimtipo) + 1);
		yield return new WaitForSeconds (2.0f);
		// If a different food type was picked up during the wait, this shows that type's count
		// instead of the one this coroutine incremented.
		alimento = PlayerPrefs.GetInt ("food"+alimtipo);
	}


	 /// <summary>
	 /// Each food tag from "1" to "49" follows the same steps. The food object is destroyed, contaralimento
	 /// starts, the tag's number goes into alimtipo, the saved count "food"+alimtipo is read into
	 /// alimento, then the star effect and eating sound play. Experience is saved under "xp",
	 /// except for the tags that add none.
	 /// </summary>
	 void OnTriggerEnter(Collider other){

		// Both hole tags give one coin and move to "load_vem"; the two branches are identical. The
		// increment starts from the value Update last loaded, so a saved 7 becomes 8.
		if(other.tag == "buraco2"){
			moeda = moeda +1;
			PlayerPrefs.SetInt ("moeda",moeda);
			// The remaining tag checks in this call still run after LoadLevel is requested, but no
			// other branch matches the same collider.
			Application.LoadLevel("load_vem");

		}
		if(other.tag == "buraco1"){
			moeda = moeda +1;
			PlayerPrefs.SetInt ("moeda",moeda);
			Application.LoadLevel("load_vem");
		
		}

		// Tags are tested with separate ifs rather than else-if. A GameObject has one tag, so at
		// most one branch runs per contact.
		if(other.tag == "1" )
		{



			// Destroy takes effect after the current update, so the same food object cannot start
			// a second pickup in a later frame.
			Destroy(other.gameObject);


			// StartCoroutine runs contaralimento only up to its first yield, so the read of "food"+alimtipo
			// on the next lines always happens before contaralimento adds one. At the end of the frame contaralimento
			// stores one more under the alimtipo set here. For example, a saved count of
			// 4 becomes 5.
			StartCoroutine (contaralimento ());

			// This must be set before the frame ends, because contaralimento reads alimtipo only
			// after WaitForEndOfFrame.
			alimtipo = 1;
			// With 4 saved under "food1", alimento is 4 here and becomes 5 when contaralimento
			// refreshes it two seconds later.
			alimento = PlayerPrefs.GetInt("food"+alimtipo);

			


			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			
			// The sound starts from the beginning on each pickup, even if the previous one is
			// still playing.
			comer.GetComponent<AudioSource> ().Play ();

			// Tags 9, 10, 19, 20, 29, 30, 39, 40 and 49 add 0.0035. Tags 3, 13, 23, 33 and 43 add
			// nothing, and every other food tag adds 0.0005, so a saved 0.1 becomes 0.1005.
			xp = xp + 0.0005f;
			// Saving in the same call keeps the sum, because Update replaces xp with the stored
			// value on the next frame.
			PlayerPrefs.SetFloat("xp",xp);
		}

		if(other.tag == "2" )
		{


			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 2;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
			
		}

		// Tag "3" is counted and plays the star and sound but changes no experience, as do tags
		// "13", "23", "33" and "43".
		if(other.tag == "3" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 3;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();

			
		}
		if(other.tag == "4" )
		{


			Destroy(other.gameObject);

			
			StartCoroutine (contaralimento ());
			alimtipo = 4;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "5" )
		{


			Destroy(other.gameObject);

			
			StartCoroutine (contaralimento ());
			alimtipo = 5;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "6" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 6;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "7" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 7;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "8" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 8;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "9" )
		{



			Destroy(other.gameObject);
	
		 
			StartCoroutine (contaralimento ());
			alimtipo = 9;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			// Seven times the usual amount: a saved 0.1 becomes 0.1035.
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "10" )
		{



			Destroy(other.gameObject);

		  
			StartCoroutine (contaralimento ());
			alimtipo = 10;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "11" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 11;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "12" )
		{



			Destroy(other.gameObject);

			StartCoroutine (contaralimento ());
			alimtipo = 12;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "13" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 13;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			// No xp step here, so the stored "xp" is left as it was.
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
		}
		if(other.tag == "14" )
		{



			Destroy(other.gameObject);

		     
			StartCoroutine (contaralimento ());
			alimtipo = 14;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "15" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 15;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "16" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 16;
			
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "17" )
		{



			Destroy(other.gameObject);

			StartCoroutine (contaralimento ());
			alimtipo = 17;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "18" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 18;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "19" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 19;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "20" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 20;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "21" )
		{



			Destroy(other.gameObject);

		     
			StartCoroutine (contaralimento ());
			alimtipo = 21;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "22" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 22;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "23" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 23;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
	  
		}
		if(other.tag == "24" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 24;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "25" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 25;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "26" )
		{


			Destroy(other.gameObject);

			
			StartCoroutine (contaralimento ());
			alimtipo = 26;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "27" )
		{


			Destroy(other.gameObject);

		
			StartCoroutine (contaralimento ());
			alimtipo = 27;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "28" )
		{



			Destroy(other.gameObject);

			
			StartCoroutine (contaralimento ());
			alimtipo = 28;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "29" )
		{



			Destroy(other.gameObject);

		     
			StartCoroutine (contaralimento ());
			alimtipo = 29;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			// Same larger amount as tags 9 and 19, from the value Update loaded last frame.
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "30" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 30;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "31" )
		{



			Destroy(other.gameObject);

		
			StartCoroutine (contaralimento ());
			alimtipo = 31;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "32" )
		{



			Destroy(other.gameObject);

		
			StartCoroutine (contaralimento ());
			alimtipo = 32;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "33" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 33;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			
		}
		if(other.tag == "34" )
		{



			Destroy(other.gameObject);

		     
			StartCoroutine (contaralimento ());
			alimtipo = 34;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "35" )
		{


			Destroy(other.gameObject);
			
			
			StartCoroutine (contaralimento ());
			alimtipo = 35;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "36" )
		{


			Destroy(other.gameObject);

			
			StartCoroutine (contaralimento ());
			alimtipo = 36;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "37" )
		{



			Destroy(other.gameObject);
			
			
			StartCoroutine (contaralimento ());
			alimtipo = 37;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "38" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 38;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "39" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 39;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "40" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 40;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "41" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 41;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "42" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 42;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "43" )
		{



			Destroy(other.gameObject);


			StartCoroutine (contaralimento ());
			alimtipo = 43;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			
		}
		if(other.tag == "44" )
		{



			Destroy(other.gameObject);

		   
			StartCoroutine (contaralimento ());
			alimtipo = 44;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "45" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 45;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "46" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 46;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "47" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 47;

			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "48" )
		{



			Destroy(other.gameObject);

		    
			StartCoroutine (contaralimento ());
			alimtipo = 48;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0005f;
			PlayerPrefs.SetFloat("xp",xp);
		}
		if(other.tag == "49" )
		{


			Destroy(other.gameObject);

			
			StartCoroutine (contaralimento ());
			alimtipo = 49;
		
			alimento = PlayerPrefs.GetInt("food"+alimtipo);
			Instantiate(estrela,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			comer.GetComponent<AudioSource> ().Play ();
			xp = xp + 0.0035f;
			PlayerPrefs.SetFloat("xp",xp);
		}

		// The bomb object is destroyed, while an Enemy contact below leaves the enemy in place;
		// both then end the run the same way.
		if(other.tag == "bomb" )
		{
			
			Destroy(other.gameObject);
					
			
			// The explosion spawns at boneco_lugar's pose before the hero is hidden on the next
			// Update.
			Instantiate(explosao,boneco_lugar.transform.position,boneco_lugar.transform.rotation);

			// From the next Update on, hero stays inactive.
			pode =1;
			eu.enabled = false;
			
			musica1.SetActive(false);
			
			over1.SetActive(true);
			// encerra requests "load_perdeu" again after 0.1 seconds; the direct LoadLevel on the
			// next line requests the same scene at once.
			StartCoroutine (encerra ());
			Application.LoadLevel("load_perdeu");
		}

		if(other.tag == "Enemy" )
		{
			
			// No Destroy in this branch, so the enemy object stays in the scene until the scene
			// changes.
			Instantiate(explosao,boneco_lugar.transform.position,boneco_lugar.transform.rotation);
			
			pode =1;
			eu.enabled = false;
			
			musica1.SetActive(false);
			
			over1.SetActive(true);
			StartCoroutine (encerra ());
			Application.LoadLevel("load_perdeu");
		}

	}

	IEnumerator encerra(){
		
		yield return new WaitForSeconds (0.1f);
		Application.LoadLevel("load_perdeu");
	}


	/// <summary>
	/// Returns to "menu" after 0.2 seconds of scaled time; within this class only euvenci starts
	/// it.
	/// </summary>
	IEnumerator sairok1(){

		
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel ("menu");
	}

	/// <summary>
	/// Adds three coins to the value Update last loaded and saves it before leaving, so 10 saved
	/// coins become 13. "metajogo" is reset to 0 in the same call, before the delayed scene change.
	/// </summary>
	public void euvenci(){

		moeda = moeda + 3;
			PlayerPrefs.SetInt ("moeda",moeda);
			StartCoroutine (sairok1());
		PlayerPrefs.SetInt ("metajogo",0);

	}

	/// <summary>
	/// Polls PlayerPrefs every frame, so the saved values are the source for idioma, xp and moeda,
	/// and unsaved edits to them last at most one frame.
	/// </summary>
	void Update () {


		idioma = PlayerPrefs.GetInt ("idioma");
		xp = PlayerPrefs.GetFloat ("xp");

		moeda = PlayerPrefs.GetInt ("moeda");
		
		// Both checks run each frame. A pode value other than 0 or 1 leaves hero's active state
		// unchanged.
		if(pode ==0 ){hero.SetActive(true);}
		
		if(pode ==1 ){hero.SetActive(false);}
		
	}
}
