// The start: does Unity's part for the scripts, and no more. It loads a scene of Scenes.cs, runs it at
// 60 frames a second and plays one short session as a player would, printing the scripts' log and,
// after each step, the values that changed.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "Level")
			PlayLevel();
		else
			PlayBusSelection();
		Application.Quit();
	}

	public static void Run(float seconds)
	{
		for (int i = (int)Math.Round(seconds * 60f); i > 0; i--)
			PlayerLoop.Frame(1f / 60f);
	}

	static void PlayBusSelection()
	{
		BusSelectionScript screen = Scenes.BusSelection();
		Action<string> show = step => Console.WriteLine("== " + step + ": XP " + screen.XPText.text + ", bus shown " + (1 - Math.Round(screen.buses.transform.position.x / 155f))
			+ (screen.lockedImg.activeSelf ? " (locked)" : "") + ", level loaded " + (Application.loadedLevelName ?? "none"));
		Run(1f);
		show("opened");
		screen.RightNavButton_OnClick();
		Run(1f);
		show("right arrow");
		screen.WatchAdButtonClick();
		show("Watch video");
		screen.UnlockAllBusClick();
		show("Unlock all");
		screen.BackButtonClick();
		show("back");
	}

	static void PlayLevel()
	{
		Scenes.Level();
		GameObject bus = Scenes.Objects["Bus"];
		Action<string> show = step => Console.WriteLine("== " + step + ": bus at " + bus.transform.position + (bus.rigidbody.isKinematic ? ", frozen" : ", free")
			+ ", respawn point " + ReSpawn.CheckPoint.position);
		Run(0.5f);
		show("loaded");
		PlayerLoop.Trigger(bus, Scenes.Objects["Road"], true);
		Run(1f);
		show("on the road");
		bus.transform.position = new Vector3(10f, 1f, 24f);
		PlayerLoop.Trigger(bus, Scenes.Objects["CheckPoint1"], true);
		Run(1f);
		show("checkpoint");
		PlayerLoop.Trigger(bus, Scenes.Objects["Stop checkpoint"], true);
		Run(1f);
		show("at the stop");
		Run(3f);
		show("stop over");
	}
}
