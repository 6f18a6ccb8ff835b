/*
 * Drives the scene through Program.Frame and checks the printed line and the stored PlayerPrefs.
 * The constructor clears PlayerPrefs, which also rewrites PlayerPrefs.txt, then builds a fresh
 * scene, so each test starts at zero coins with no stored cars. The static ad settings,
 * OpenIAB.paid and InitializeVungle.rewardedAd are not reset there. Once UnlockingAllOnlyWhenPaid
 * sets paid to true, it stays true for any test that runs after it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class VehicleSelectionTests {
	vehicleSelection scene;

	public VehicleSelectionTests () {
		PlayerPrefs.DeleteAll ();
		scene = Program.Build ();
	}

	// What the start prints after a frame of the line.
	string Frame (string line) => Program.Frame (scene, line);

	[Fact]
	public void Opening () {
		Assert.Equal ("Car0 Play Right coins 0", Frame (""));
		Assert.True (new[] { "Coins", "Car0", "Car1", "Car2" }.All (PlayerPrefs.HasKey));
	}

	[Fact]
	public void Browsing () {
		// On Car0, LeftCLick is expected to change nothing.
		Assert.Equal ("Car0 Play Right coins 0", Frame ("LeftCLick"));
		Assert.Equal ("Car1 Buy Left Right coins 0", Frame ("RightClick"));
		Frame ("RightClick");
		// Three right steps from Car0 end on Car2, the last car, where Right is no longer shown.
		Assert.Equal ("Car2 Buy Left coins 0", Frame ("RightClick"));
		Assert.Equal ("Car1 Buy Left Right coins 0", Frame ("LeftCLick"));
	}

	[Fact]
	public void BuyingSwapsBuyForPlay () {
		PlayerPrefs.SetInt ("Coins", 99);
		Frame ("RightClick");
		// 99 coins are expected to fall short, leaving Buy shown; with 100, the coins drop to 0
		// and Play replaces Buy.
		Assert.Equal ("Car1 Buy Left Right coins 99", Frame ("PurchaseCar 1"));
		PlayerPrefs.SetInt ("Coins", 100);
		Assert.Equal ("Car1 Play Left Right coins 0", Frame ("PurchaseCar 1"));
	}

	[Fact]
	public void PlayingAndGoingBack () {
		Frame ("RightClick");
		// Playing Car1 is expected to show Loading, load GamePlay and store 1 under the Car key.
		Assert.Equal ("Car1 Buy Left Right Loading coins 0 GamePlay", Frame ("PlayClick"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Car"));
		Assert.EndsWith ("MainMenu", Frame ("BackClick"));
		// A fresh build clears the loaded level name, so escape is tested on its own.
		scene = Program.Build ();
		Assert.EndsWith ("MainMenu", Frame ("escape"));
	}

	[Fact]
	public void WatchingAVideo () {
		Frame ("RightClick");
		Advertisement.result = ShowResult.Skipped;
		// After a skipped video and then an unavailable one, the scene is expected to be unchanged
		// and rewardedAd set.
		Frame ("WatchVideo");
		Advertisement.ready = false;
		Assert.Equal ("Car1 Buy Left Right coins 0", Frame ("WatchVideo"));
		Assert.True (InitializeVungle.rewardedAd);
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		Assert.EndsWith ("GamePlay", Frame ("WatchVideo"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Car"));
	}

	[Fact]
	public void UnlockingAllOnlyWhenPaid () {
		// While unpaid, UnlockAll leaves Car1 to buy; once paid, every existing Car key is set and
		// no Car3 key is added.
		Frame ("UnlockAll");
		Assert.Equal ("Car1 Buy Left Right coins 0", Frame ("RightClick"));
		OpenIAB.paid = true;
		Assert.Equal ("Car1 Play Left Right coins 0", Frame ("UnlockAll"));
		Assert.Equal ("Car2 Play Left coins 0", Frame ("RightClick"));
		Assert.False (PlayerPrefs.HasKey ("Car3"));
	}
}
