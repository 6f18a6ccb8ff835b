// The start, doing Unity's part: builds the scene, then takes a frame an input line.
using System;
using System.Linq;
using UnityEngine;

public static class Program {

	public static vehicleSelection Build () {
		// The level name is static and printed at the end of each frame, so a second Build, as the
		// tests do after a level load, starts with no level shown and Main's loop able to run.
		Application.loadedLevelName = "";
		var selection = new GameObject ("vehicleSelection").AddComponent<vehicleSelection> ();
		selection.Loading = new GameObject ("Loading");
		selection.Left = new GameObject ("Left");
		selection.Right = new GameObject ("Right");
		selection.Prices = new[] { 0, 100, 250 };
		selection.Players = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Each car's object is named Car0, Car1 or Car2, and Frame prints these names; the
			// same index goes into carNo.
			var car = (selection.Players[i] = new GameObject ("Car" + i)).AddComponent<Car> ();
			car.carNo = i;
			car.play = new GameObject ("Play");
			car.buy = new GameObject ("Buy");
		}
		new GameObject ("OpenIAB").AddComponent<InAppBtn> ();
		// Send delivers Start to the selection object first, then to each car in order.
		Send (selection, "Start");
		return selection;
	}

	// The line is the key held this frame (`escape`) or a button with an optional int. Returns what shows.
	public static string Frame (vehicleSelection selection, string line) {
		var words = line.Split (' ');
		// The whole line is held, so GetKey("escape") is true only when the line is exactly
		// escape, and only until the next frame.
		Input.held = line;
		// The first word names the method; every later word must parse as an int, so "PurchaseCar
		// 1" passes 1, and a word that is not a number throws.
		selection.gameObject.SendMessage (words[0], words.Skip (1).Select (w => (object) int.Parse (w)).ToArray ());
		Send (selection, "Update");
		// The first active car is the one reported; First throws if no car is active.
		var car = selection.Players.First (p => p.activeSelf).GetComponent<Car> ();
		// Cars come first, then that car's Play and Buy, the arrows and Loading, with inactive
		// objects left out, e.g. "Car1 Buy Left Right coins 0".
		var shown = selection.Players.Concat (new[] { car.play, car.buy, selection.Left, selection.Right, selection.Loading }).Where (o => o.activeSelf);
		// TrimEnd drops the trailing space left when no level is loaded.
		return $"{string.Join (" ", shown.Select (o => o.name))} coins {PlayerPrefs.GetInt ("Coins")} {Application.loadedLevelName}".TrimEnd ();
	}

	static void Send (vehicleSelection selection, string methodName) {
		foreach (var each in selection.Players.Prepend (selection.gameObject)) {
			each.SendMessage (methodName);
		}
	}

	static void Main () {
		var selection = Build ();
		string line;
		// The loop stops once a level is loaded or input ends.
		while (Application.loadedLevelName == "" && (line = Console.ReadLine ()) != null) {
			Console.WriteLine (Frame (selection, line));
		}
	}
}
