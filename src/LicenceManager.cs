/*
 * Reports whether the game runs as a trial and starts the full-game purchase. On Android, iPhone
 * and the Windows editor, Start initializes the store once, then the trial flag follows the
 * balance of the "BuyGameID" item; a coroutine can poll it until bought.
 */
using UnityEngine;
using System.Collections;
using Soomla.Store;

public class LicenceManager : MonoBehaviour
{
	/// <summary>
	/// Static, so store initialization runs once per run even if Start is called by several
	/// instances.
	/// </summary>
	private static bool StoreInitialized = false;
	private bool IsTrial;
	public void Start()
	{
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsEditor) {
			if (!StoreInitialized)
			{
				SoomlaStore.Initialize(new PRStoreAssets());
				StoreInitialized = true;
			}
		}
		
		CheckTrial();
	}
	
	
	private void onSoomlaStoreInitialized() {
	}
	
	/*
		Method for asking whether the game is running as a trial
	*/
	public bool IsDemo(){
		return IsTrial;
	}
	
	/*
		Method for checking the Trial actual value
	*/
	private void CheckTrial(){	
		IsTrial = false;
		if (Application.platform == RuntimePlatform.LinuxPlayer ||
			Application.platform == RuntimePlatform.WindowsPlayer ||
		    Application.platform == RuntimePlatform.OSXPlayer) {
				IsTrial = false;
		} else if (Application.platform == RuntimePlatform.Android ||
					Application.platform == RuntimePlatform.IPhonePlayer ||
				    Application.platform == RuntimePlatform.WindowsEditor) {
			// Balance 0 or less means not owned; other platforms keep the false set above.
			IsTrial = StoreInventory.GetItemBalance("BuyGameID")<=0;
		}			
	}
	
	public void CheckTrialPeriodically(float frecuency = 1.0f){
		StartCoroutine(CheckTrialCoroutine());
	}

	IEnumerator CheckTrialCoroutine ()
	{
		yield return new WaitForSeconds(2);
		// Polls every frame after a two-second wait and stops once the purchase clears the flag.
		while(IsTrial){
			CheckTrial();
			yield return null;
		}
	}
	
	public bool Buy(){
			if (Application.platform == RuntimePlatform.Android ||
				Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.WindowsEditor) {
				StoreInventory.BuyItem("BuyGameID");
			} 		
		return true;
	}
}
