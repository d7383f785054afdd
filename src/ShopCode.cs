/*
 * Drives a five-slide bow shop: the Right and Left handlers cycle the shown slide from 1 to 5 with
 * wraparound, toggling the matching Next, Purchase, Bow, PBow, R and L objects. Bows 2 to 5 cost
 * 50, 100, 150 and 200 credits taken from the "PUR" preference. A PURCHASE handler opens a confirm
 * panel only when the balance covers the price, and the matching Agree handler deducts it and sets
 * an ownership flag. Update polls those flags every frame to swap in the owned state. BNext
 * handlers store the chosen bow as Bow1 to Bow5 preferences with exactly one set, then load the
 * Environment1 scene after two seconds.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

using admob;

public class ShopCode : MonoBehaviour {
	
	/// <summary>
	/// Click sound played at this object's position by every public handler except DisAgree2 to
	/// DisAgree5.
	/// </summary>
	public AudioClip Click;
	
	/// <summary>
	/// Activated just before each delayed scene load, in BNext1 to BNext5 and in back.
	/// </summary>
	public GameObject Close;
	/// <summary>
	/// Bow1 to Bow5 and PBow1 to PBow5 are switched together, so the pair whose index matches the
	/// current slide is the one active.
	/// </summary>
	public GameObject Bow1;
	public GameObject Bow2;
	public GameObject Bow3;
	public GameObject Bow4;
	public GameObject Bow5;
	
	public GameObject PBow1;
	public GameObject PBow2;
	public GameObject PBow3;
	public GameObject PBow4;
	public GameObject PBow5;
	
	/// <summary>
	/// R and L objects are toggled in pairs, and the pair with the current slide's index is active.
	/// </summary>
	public GameObject R1;
	public GameObject R2;
	public GameObject R3;
	public GameObject R4;
	public GameObject R5;
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	
	/// <summary>
	/// Shown when a PURCHASE handler finds too few credits, and hidden again by VideoAd, StaticAd
	/// and Cancel.
	/// </summary>
	public GameObject NotEnoughCredit;
	
	/// <summary>
	/// Confirmation panels for bows 2 to 5, opened by PURCHASEn and closed by Agreen or DisAgreen.
	/// </summary>
	public GameObject Purchase2Pannel;
	public GameObject Purchase3Pannel;
	public GameObject Purchase4Pannel;
	public GameObject Purchase5Pannel;
	
	/// <summary>
	/// At most one of these is active per slide; slide 1 has none, so Right5 and Left2 turn all
	/// four off.
	/// </summary>
	public GameObject Purchase2;
	public GameObject Purchase3;
	public GameObject Purchase4;
	public GameObject Purchase5;
	
	/// <summary>
	/// The NPurchase, BPurchase and Price objects for bows 2 to 5 are swapped by Update once the
	/// matching ownership flag is set.
	/// </summary>
	public GameObject NPurchase1;
	public GameObject NPurchase2;
	public GameObject NPurchase3;
	public GameObject NPurchase4;
	public GameObject NPurchase5;
	
	public GameObject BPurchase2;
	public GameObject BPurchase3;
	public GameObject BPurchase4;
	public GameObject BPurchase5;
	
	public GameObject Price2;
	public GameObject Price3;
	public GameObject Price4;
	public GameObject Price5;
	
	/// <summary>
	/// Exactly one Next object is active after any Right or Left handler, and it matches the slide
	/// now shown.
	/// </summary>
	public GameObject Next1;
	public GameObject Next2;
	public GameObject Next3;
	public GameObject Next4;
	public GameObject Next5;
	
	void Start (){
	}
	
	/// <summary>
	/// Moves from slide 1 to slide 2. Each Right and Left handler turns off only the Bow, PBow, R
	/// and L objects of its own slide, so it must be called while that slide is the one shown, or
	/// two bows can end up visible.
	/// </summary>
	public void Right1(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next2.SetActive(true);
		Next3.SetActive(false);
		Next4.SetActive(false);
		Next5.SetActive(false);
		Purchase2.SetActive(true);
		Purchase3.SetActive(false);
		Purchase4.SetActive(false);
		Purchase5.SetActive(false);
		Bow1.SetActive(false);
		Bow2.SetActive(true);
		PBow1.SetActive(false);
		PBow2.SetActive(true);
		R1.SetActive(false);
		L1.SetActive(false);
		R2.SetActive(true);
		L2.SetActive(true);
	}
	
	/// <summary>
	/// Advances from slide 2 to slide 3 and shows Purchase3.
	/// </summary>
	public void Right2(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next3.SetActive(true);
		Next2.SetActive(false);
		Next4.SetActive(false);
		Next5.SetActive(false);
		Purchase3.SetActive(true);
		Purchase2.SetActive(false);
		Purchase4.SetActive(false);
		Purchase5.SetActive(false);
		Bow2.SetActive(false);
		Bow3.SetActive(true);
		PBow2.SetActive(false);
		PBow3.SetActive(true);
		R2.SetActive(false);
		L2.SetActive(false);
		R3.SetActive(true);
		L3.SetActive(true);
		}
	
	/// <summary>
	/// Advances from slide 3 to slide 4. The toggles come in a different order than in Right1, but
	/// all of them run within one call, so the final state is the same.
	/// </summary>
	public void Right3(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next4.SetActive(true);
		Next3.SetActive(false);
		Next2.SetActive(false);
		Next5.SetActive(false);
		Purchase4.SetActive(true);
		Purchase2.SetActive(false);
		Purchase3.SetActive(false);
		Purchase5.SetActive(false);
		R3.SetActive(false);
		L3.SetActive(false);
		R4.SetActive(true);
		L4.SetActive(true);
		Bow3.SetActive(false);
		Bow4.SetActive(true);
		PBow3.SetActive(false);
		PBow4.SetActive(true);
	}
	
	/// <summary>
	/// Advances from slide 4 to slide 5 and shows Purchase5.
	/// </summary>
	public void Right4(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next5.SetActive(true);
		Next3.SetActive(false);
		Next4.SetActive(false);
		Next2.SetActive(false);
		Purchase5.SetActive(true);
		Purchase2.SetActive(false);
		Purchase3.SetActive(false);
		Purchase4.SetActive(false);
		R4.SetActive(false);
		L4.SetActive(false);
		R5.SetActive(true);
		L5.SetActive(true);
		Bow4.SetActive(false);
		Bow5.SetActive(true);
		PBow4.SetActive(false);
		PBow5.SetActive(true);
		}
	
	/// <summary>
	/// Wraps from slide 5 back to slide 1. Bow 1 has no Purchase object, so all four are turned
	/// off.
	/// </summary>
	public void Right5(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next2.SetActive(false);
		Next1.SetActive(true);
		Next3.SetActive(false);
		Next4.SetActive(false);
		Next5.SetActive(false);
		Purchase5.SetActive(false);
		Purchase3.SetActive(false);
		Purchase4.SetActive(false);
		Purchase2.SetActive(false);
		R5.SetActive(false);
		L5.SetActive(false);
		R1.SetActive(true);
		L1.SetActive(true);
		Bow5.SetActive(false);
		Bow1.SetActive(true);
		PBow5.SetActive(false);
		PBow1.SetActive(true);
	}
	
	/// <summary>
	/// Wraps backwards from slide 1 to slide 5, the inverse of Right5.
	/// </summary>
	public void Left1(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next5.SetActive(true);
		Next3.SetActive(false);
		Next4.SetActive(false);
		Next2.SetActive(false);
		Purchase5.SetActive(true);
		Purchase3.SetActive(false);
		Purchase4.SetActive(false);
		Purchase2.SetActive(false);
		R1.SetActive(false);
		L1.SetActive(false);
		R5.SetActive(true);
		L5.SetActive(true);
		Bow1.SetActive(false);
		Bow5.SetActive(true);
		PBow1.SetActive(false);
		PBow5.SetActive(true);
	}
	
	/// <summary>
	/// Steps back from slide 2 to slide 1, leaving no Purchase object active.
	/// </summary>
	public void Left2(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next2.SetActive(false);
		Next1.SetActive(true);
		Next3.SetActive(false);
		Next4.SetActive(false);
		Next5.SetActive(false);
		Purchase2.SetActive(false);
		Purchase3.SetActive(false);
		Purchase4.SetActive(false);
		Purchase5.SetActive(false);
		R2.SetActive(false);
		L2.SetActive(false);
		R1.SetActive(true);
		L1.SetActive(true);
		Bow2.SetActive(false);
		Bow1.SetActive(true);
		PBow2.SetActive(false);
		PBow1.SetActive(true);
	}
	
	/// <summary>
	/// Steps back from slide 3 to slide 2.
	/// </summary>
	public void Left3(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next2.SetActive(true);
		Next3.SetActive(false);
		Next4.SetActive(false);
		Next5.SetActive(false);
		Purchase2.SetActive(true);
		Purchase3.SetActive(false);
		Purchase4.SetActive(false);
		Purchase5.SetActive(false);
		R3.SetActive(false);
		L3.SetActive(false);
		R2.SetActive(true);
		L2.SetActive(true);
		Bow3.SetActive(false);
		Bow2.SetActive(true);
		PBow3.SetActive(false);
		PBow2.SetActive(true);
	}
	
	/// <summary>
	/// Steps back from slide 4 to slide 3.
	/// </summary>
	public void Left4(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next3.SetActive(true);
		Next2.SetActive(false);
		Next4.SetActive(false);
		Next5.SetActive(false);
		Purchase3.SetActive(true);
		Purchase2.SetActive(false);
		Purchase4.SetActive(false);
		Purchase5.SetActive(false);
		R4.SetActive(false);
		L4.SetActive(false);
		R3.SetActive(true);
		L3.SetActive(true);
		Bow4.SetActive(false);
		Bow3.SetActive(true);
		PBow4.SetActive(false);
		PBow3.SetActive(true);
		}
	
	/// <summary>
	/// Steps back from slide 5 to slide 4.
	/// </summary>
	public void Left5(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Next1.SetActive(false);
		Next4.SetActive(true);
		Next3.SetActive(false);
		Next2.SetActive(false);
		Next5.SetActive(false);
		Purchase4.SetActive(true);
		Purchase2.SetActive(false);
		Purchase3.SetActive(false);
		Purchase5.SetActive(false);
		R5.SetActive(false);
		L5.SetActive(false);
		R4.SetActive(true);
		L4.SetActive(true);
		Bow5.SetActive(false);
		Bow4.SetActive(true);
		PBow5.SetActive(false);
		PBow4.SetActive(true);
	}
	
	/// <summary>
	/// Opens the bow 2 confirmation panel if the stored credits reach 50, and otherwise shows
	/// NotEnoughCredit. A balance of exactly 50 passes. GetInt returns 0 for a missing "PUR" key,
	/// so with no saved credits every purchase takes the else branch.
	/// </summary>
	public void PURCHASE2(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		if(PlayerPrefs.GetInt("PUR") >= 50){
			Purchase2Pannel.SetActive(true);
		}
		else{
			NotEnoughCredit.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same check for bow 3, with a price of 100.
	/// </summary>
	public void PURCHASE3(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		if(PlayerPrefs.GetInt("PUR") >= 100){
			Purchase3Pannel.SetActive(true);
			}
		else{
			NotEnoughCredit.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same check for bow 4, with a price of 150.
	/// </summary>
	public void PURCHASE4(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		if(PlayerPrefs.GetInt("PUR") >= 150){
			Purchase4Pannel.SetActive(true);
		}
		else{
			NotEnoughCredit.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same check for bow 5, with a price of 200.
	/// </summary>
	public void PURCHASE5(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		if(PlayerPrefs.GetInt("PUR") >= 200){
			Purchase5Pannel.SetActive(true);
			}
		else{
			NotEnoughCredit.SetActive(true);
		}
	}
	
	/// <summary>
	/// VideoAd, StaticAd and Cancel each only play the click and hide NotEnoughCredit; none of them
	/// changes the credit balance.
	/// </summary>
	public void VideoAd(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		NotEnoughCredit.SetActive(false);
	}
	
	public void StaticAd(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		NotEnoughCredit.SetActive(false);
	}
	
	public void Cancel(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		NotEnoughCredit.SetActive(false);
	}
	
	/// <summary>
	/// Closes the bow 2 confirmation panel without touching credits or flags, and without a click
	/// sound.
	/// </summary>
	public void DisAgree2(){
		Purchase2Pannel.SetActive(false);
		}
	
	public void DisAgree3(){
		Purchase3Pannel.SetActive(false);
		}
	
	public void DisAgree4(){
		Purchase4Pannel.SetActive(false);
		}
	
	public void DisAgree5(){
		Purchase5Pannel.SetActive(false);
		}
	
	/// <summary>
	/// Deducts 50 credits and sets "P1" to 1, which Update reads to mark bow 2 as owned; each flag
	/// index runs one below its bow index. The balance is not checked again, so this relies on
	/// PURCHASE2 having opened the panel. For example, 70 credits become 20, and from the next
	/// frame NPurchase2 shows while BPurchase2 and Price2 hide.
	/// </summary>
	public void Agree2(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		var s = PlayerPrefs.GetInt("PUR");
		s = s - 50;
		PlayerPrefs.SetInt("PUR", s);
		PlayerPrefs.SetInt("P1", 1);
		Purchase2Pannel.SetActive(false);
		}
	
	/// <summary>
	/// Deducts 100 credits and sets "P2" for bow 3.
	/// </summary>
	public void Agree3(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		var s = PlayerPrefs.GetInt("PUR");
		s = s - 100;
		PlayerPrefs.SetInt("PUR", s);
		PlayerPrefs.SetInt("P2", 1);
		Purchase3Pannel.SetActive(false);
		}
	
	/// <summary>
	/// Deducts 150 credits and sets "P3" for bow 4.
	/// </summary>
	public void Agree4(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		var s = PlayerPrefs.GetInt("PUR");
		s = s - 150;
		PlayerPrefs.SetInt("PUR", s);
		PlayerPrefs.SetInt("P3", 1);
		Purchase4Pannel.SetActive(false);
		}
	/// <summary>
	/// Deducts 200 credits and sets "P4" for bow 5.
	/// </summary>
	public void Agree5(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		var s = PlayerPrefs.GetInt("PUR");
		s = s - 200;
		PlayerPrefs.SetInt("PUR", s);
		PlayerPrefs.SetInt("P4", 1);
		Purchase5Pannel.SetActive(false);
		}
	
	/// <summary>
	/// Selects bow 1: writes Restart as 1 and sets Bow1 to 1 with Bow2 to Bow5 at 0, so anything
	/// reading these keys sees exactly one selected bow. Close is activated and the scene loads two
	/// seconds later. The string passed to Invoke must match LoadEnvironment's name, because Invoke
	/// finds the method by name.
	/// </summary>
	public void BNext1(){
	    AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt("Restart",1);
		PlayerPrefs.SetInt("Bow1", 1);
		PlayerPrefs.SetInt("Bow2", 0);
		PlayerPrefs.SetInt("Bow3", 0);
		PlayerPrefs.SetInt("Bow4", 0);
		PlayerPrefs.SetInt("Bow5", 0);
		Close.SetActive(true);
		Invoke("LoadEnvironment", 2);
	}
	
	/// <summary>
	/// Selects bow 2 in the same way.
	/// </summary>
	public void BNext2(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt("Restart",1);
		PlayerPrefs.SetInt("Bow1", 0);
		PlayerPrefs.SetInt("Bow2", 1);
		PlayerPrefs.SetInt("Bow3", 0);
		PlayerPrefs.SetInt("Bow4", 0);
		PlayerPrefs.SetInt("Bow5", 0);
		Close.SetActive(true);
		Invoke("LoadEnvironment", 2);
	}
	
	/// <summary>
	/// Selects bow 3 in the same way.
	/// </summary>
	public void BNext3(){
	    AudioSource.PlayClipAtPoint(Click, transform.position);
	    PlayerPrefs.SetInt("Restart",1);
		PlayerPrefs.SetInt("Bow1", 0);
		PlayerPrefs.SetInt("Bow2", 0);
		PlayerPrefs.SetInt("Bow3", 1);
		PlayerPrefs.SetInt("Bow4", 0);
		PlayerPrefs.SetInt("Bow5", 0);
		Close.SetActive(true);
		Invoke("LoadEnvironment", 2);
	}
	
	/// <summary>
	/// Selects bow 4 in the same way.
	/// </summary>
	public void BNext4(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt("Restart",1);
		PlayerPrefs.SetInt("Bow1", 0);
		PlayerPrefs.SetInt("Bow2", 0);
		PlayerPrefs.SetInt("Bow3", 0);
		PlayerPrefs.SetInt("Bow4", 1);
		PlayerPrefs.SetInt("Bow5", 0);
		Close.SetActive(true);
		Invoke("LoadEnvironment", 2);
	}
	
	/// <summary>
	/// Selects bow 5 in the same way.
	/// </summary>
	public void BNext5(){
		AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt("Restart",1);
		PlayerPrefs.SetInt("Bow1", 0);
		PlayerPrefs.SetInt("Bow2", 0);
		PlayerPrefs.SetInt("Bow3", 0);
		PlayerPrefs.SetInt("Bow4", 0);
		PlayerPrefs.SetInt("Bow5", 1);
	    Close.SetActive(true);
	    Invoke("LoadEnvironment", 2);
	}
	
	/// <summary>
	/// Target of the delayed Invoke in every BNext handler.
	/// </summary>
	void LoadEnvironment(){
		SceneManager.LoadScene("Environment1");
	}
	
	/// <summary>
	/// Polls the four ownership flags each frame. For each flag set to 1, it shows NPurchase and
	/// hides BPurchase and Price for that bow. Nothing here reverts these objects if a flag later
	/// returns to 0.
	/// </summary>
	void Update () {
		if(PlayerPrefs.GetInt("P1") == 1){
			NPurchase2.SetActive(true);
			BPurchase2.SetActive(false);
			Price2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("P2") == 1){
			NPurchase3.SetActive(true);
			BPurchase3.SetActive(false);
			Price3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("P3") == 1){
		    NPurchase4.SetActive(true);
		    BPurchase4.SetActive(false);
		    Price4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("P4") == 1){
		    NPurchase5.SetActive(true);
		    BPurchase5.SetActive(false);
		    Price5.SetActive(false);
		}
	}
	
	/// <summary>
	/// Activates Close and loads MainMenu after two seconds through Back, which Invoke finds by
	/// name.
	/// </summary>
	public void back(){
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Close.SetActive(true);
        Invoke("Back", 2);
    }
    void Back(){
        SceneManager.LoadScene("MainMenu");
    }
}
