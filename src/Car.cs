/*
 * Shows either the play object or the buy object for one car, depending on whether the PlayerPrefs
 * key "Car" plus carNo holds 1.
 */
using UnityEngine;

public class Car : MonoBehaviour {

  public int carNo;
  public GameObject play;
  public GameObject buy;
  int getNo;
	// Use this for initialization
	void Start () {
    // Any value other than 1 counts as locked, including 0 for a key that has never been set.
    if (PlayerPrefs.GetInt("Car" + carNo) != 1){
        play.SetActive(false);
        buy.SetActive(true);
    }else{
        play.SetActive(true);
        buy.SetActive(false);
    }
	}
	
	// Update is called once per frame
	void Update(){
    // Rechecked every frame, so a purchase stored elsewhere swaps the two objects while the scene
    // runs.
    if(PlayerPrefs.GetInt("Car" + carNo) != 1){
      play.SetActive(false);
      buy.SetActive(true);
    }else{
      play.SetActive(true);
      buy.SetActive(false);
    }
	}
}
