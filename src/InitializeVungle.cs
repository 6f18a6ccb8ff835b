/*
 * Holds one static rewardedAd flag, shared process-wide and not reset here.
 */
using UnityEngine;

public class InitializeVungle : MonoBehaviour {

	public static bool rewardedAd;
}
