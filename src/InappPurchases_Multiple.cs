/*
 * Spends in-game cash saved under the TOTAL_CASH preference on packs of boost, slow-motion or
 * revive pickups, chosen by the string id passed to Buy. Each known id has a fixed price and
 * count. When the cash covers the price, the pickup count is raised, the price is deducted and the
 * game manager is asked to show its play-screen objects. Otherwise the insufficient-cash dialog is
 * shown. The dialog starts hidden in Start and is hidden again through DismissInsuffientCashDialog
 * or dismisdilog. An id that matches none of the branches changes nothing.
 */
using UnityEngine;


//Note: Multiple Item In-App Purchasing

public class InappPurchases_Multiple : MonoBehaviour {
	
	
	public GameObject insufficientCash;
	
	public GameObject insufficientCashDilog ;
	
	string status= "NuLL";
	
	
	public string publicKey = "//DEVELOPER_PUBLIC_KEY//" ;
	
	void awake(){

	
	
	}
	
	
	void Start () {
	
		// Hiding the dialog here means it appears only after a failed purchase; the field must be
		// assigned in the inspector or this throws.
		insufficientCashDilog.SetActive(false);
	}
	
	void OnEnable(){
	
	verify();
		
	}
	
	void OnDisable(){
		
	}
	
	
	/// <summary>
	/// Public entry for a UI button; it has the same effect as calling dismisdilog directly.
	/// </summary>
	public void DismissInsuffientCashDialog(){
		
		dismisdilog();
		
	}
	
	
	/// <summary>
	/// Ids are compared exactly, case included. The &gt;= test lets cash equal to the price buy the
	/// pack, which leaves the balance at zero or more.
	/// </summary>
	public void Buy(string currentID){
		
		
		
		
		if(currentID == "slowmotionspack5"){
			
			
			if(PlayerPrefs.GetInt("TOTAL_CASH") >= 3000){
				
				
				// Example: with 4000 cash this pack adds 5 slow pickups and leaves 1000; with 2999
				// the dialog is shown instead.
				PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) +5);
				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 3000);
				
				
				
				// Needs an active Game_Manager_CS in the scene. FindObjectOfType returns null
				// otherwise, and this call then throws after the preferences are already written.
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}
		

			
			
		}
		else if(currentID == "boostpack10"){
			
			
			// 10 boost pickups for 10000.
			if(PlayerPrefs.GetInt("TOTAL_CASH") >= 10000){
				

				PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) +10);
				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 10000);

				 
				
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}
			
			
			
			
		}
		else if(currentID == "boostpack25"){
			
			// 25 boost pickups for 20000, a lower price per pickup than boostpack10.
			if(PlayerPrefs.GetInt("TOTAL_CASH") >= 20000){
				

				PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) +25);
				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 20000);

				 
				
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}
			
			
			
			
		}
		else if(currentID == "slowmotionspack10"){
			
			
			// 10 slow pickups for 5000.
			if(PlayerPrefs.GetInt("TOTAL_CASH") >= 5000){
				

				PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) +10);
				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 5000);
				
				 
				
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}
			
			
			
			
		}
		else if(currentID == "slowmotionspack25"){
			
			// 25 slow pickups for 10000.
			if(PlayerPrefs.GetInt("TOTAL_CASH") >= 10000){
				

				PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) +25);
				
				
				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 10000);
				
				 
				
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}
			
			
			
			
		}
		else if(currentID == "boostandslowmotionspack"){

			// Adds 30 to both the boost and the slow counts for a single 50000 deduction.
			if(PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 50000){
				
				

				PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) +30);
				PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) +30);

				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 50000);

				 
				
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}

		
		}
		else if(currentID == "revives"){
			
			// 10 revive pickups for 50000.
			if(PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 50000){
				
				
				PlayerPrefs.SetInt("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS", 0) +10);	
				PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) - 50000);
				
				
				GameObject.FindObjectOfType<Game_Manager_CS>().ShowPlayScreenObjects();
				
				
				
			}
			else{
				
				
				
				insufficientCashDilog.SetActive(true);
				
				
				
			}
			
			
			
		}
		
		
	}
	
	
	
	private void verify(){
		status = "Verify function";
	}
	
	
	
	
	
	void OnGUIs () {
		
	}
	
	void verification(string data, string signature) {
		
		status = "verificationverification";
		
	}
	
	
	public void dismisdilog(){
		insufficientCashDilog.SetActive(false);
		
	}
	
}
