/*
 * Runs a vehicle selection screen that shows one entry of Players at a time, indexed by count.
 * Start seeds the coin, selection and per-car unlock keys in PlayerPrefs, and always marks car 0
 * as unlocked. The arrow clicks move count and swap the visible entry, while Update hides
 * whichever arrow points past either end. PurchaseCar spends coins and writes the "Car" plus index
 * flag that Car components poll. PlayClick saves the selected index and loads gameplay; a finished
 * Unity rewarded ad does the same.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class vehicleSelection : MonoBehaviour {

	public GameObject[] Players;
	public GameObject Loading;
	public GameObject Left, Right;
	public int[] Prices;

	public int count;

	// Use this for initialization
	void Start () {
		Loading.SetActive (false);
		if(!PlayerPrefs.HasKey("Coins")){
			PlayerPrefs.SetInt("Coins", 0);
		}
		if(!PlayerPrefs.HasKey("Car")){
			PlayerPrefs.SetInt("Car", 0);
		}

		for(int i=0;i<Players.Length;i++){
			if(!PlayerPrefs.HasKey("Car" + i)){
				PlayerPrefs.SetInt("Car" + i, 0);
			}
			Players [i].SetActive (false);
		}
		count = 0;

		// Car 0 is unlocked on every start, so the first vehicle can always be played.
		PlayerPrefs.SetInt ("Car" + 0, 1);

		Players [count].SetActive (true);
	}
	
  public void LeftCLick(){
    // Decrement, then clamp; at the left end count returns to 0 and nothing changes. Otherwise,
    // going from 2 to 1 hides Players[2] and shows Players[1].
    count--;
    if(count < 0){
      count = 0;
    }else{
		Players[count+1].SetActive(false);
      Players[count].SetActive(true);
    }
  }

  public void RightClick(){
    // At the last index the increment is undone; otherwise the previous entry, count-1, is hidden.
    count++;
    if(count >= Players.Length){
      count = Players.Length - 1;
    }else{
		Players[count-1].SetActive(false);
      Players[count].SetActive(true);
    }
  }

	// Update is called once per frame
	void Update (){
    if(Input.GetKey("escape")){
      Loading.SetActive(true);
      Application.LoadLevel("MainMenu");
    }
    // With three Players, count 0 hides Left and count 2 hides Right.
    if(count == 0){
      Left.SetActive(false);
    }
    if(count > 0){
      Left.SetActive(true);
    }
    if(count >= Players.Length - 1){
      Right.SetActive(false);
    }
    if(count < Players.Length - 1){
      Right.SetActive(true);
    }
	}

	public void UnlockAll(){
        GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("thispremium_pack");
    }

	public void PurchaseCar(int no){
    Debug.Log ("Purchase car is being called");
		// Coins equal to the price are enough: with 300 coins and price 300, coins become 0 and
		// the car flag is set to 1.
		if(Prices[no] > PlayerPrefs.GetInt("Coins")){
			Invoke ("DeActive", 0.5f);
		}else{
      Debug.Log ("Coins need to be regain without permission");
      Debug.Log(string.Empty);
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - Prices[no]);
			PlayerPrefs.SetInt ("Car" + no, 1);
		}
	}

	public void WatchVideo(){
        Debug.Log ("Watch Video is called");
        ShowUnityRewardedAd();
    }
    
    public void PlayClick(){
		// Saves the selected index under "Car" before the GamePlay scene loads.
		PlayerPrefs.SetInt ("Car", count);
		Loading.SetActive (true);
		Application.LoadLevel ("GamePlay");
	}


	public void BackClick(){
		Loading.SetActive (true);
		Application.LoadLevel ("MainMenu");
	}

	void ShowVungleRewardedAd() {
		if (Vungle.isAdvertAvailable()) {
			// If playing a rewarded ad, the second param should be set to true
			// Pass in an optional ad identifier (TestTag in this case)
			Vungle.playAd(true, "TestTag", 6);
			InitializeVungle.rewardedAd = true;
		}
	}

	void ShowUnityRewardedAd()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			// Only the Unity ad reports back through HandleShowResult; the Vungle fallback has no
			// result handler here.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else {
			ShowVungleRewardedAd ();
		}
	}

	void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			PlayClick ();
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	public void DeActive(){
	}


}
