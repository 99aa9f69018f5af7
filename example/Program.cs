// Plays Unity's part and the player's: loads scene 0, runs the frames and taps through the splash,
// the menu and level N (the first argument, 1 when left out) to the exit and back to the menu.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
	/// <summary>
	/// Frame length in seconds for every Host step here, so Host.Run(6.2f, Frame) runs about 124
	/// frames.
	/// </summary>
	const float Frame = 0.05f;
	/// <summary>
	/// Report checks each of these names with GameObject.Find, which sees only active objects, so
	/// the printed list names just the panels on screen at that moment.
	/// </summary>
	static readonly string[] Panels = { "FirstPanel", "LevelPanel", "Loading", "Cover", "HUD", "PauseMenu", "ClearText", "ClearLevel", "LevelFailed" };

	public static void Main(string[] args)
	{
		var level = args.Length > 0 ? args[0] : "1";
		Scenes.Register();
		// This only marks scene 0 as pending; Host builds it at the end of the first frame that
		// Host.Run steps.
		Application.LoadLevel(0);
		Host.Run(6.2f, Frame);
		Report("splash waited out");
		GameObject.FindObjectOfType<MainMenu>().ButtonPressed("play");
		Host.Step(Frame);
		Report("tapped play");
		GameObject.FindObjectOfType<LevelSelection>().onpressedbutton(level);
		Host.Run(6.4f, Frame);
		Report("tapped level " + level);
		GameObject.FindObjectOfType<ObjectiveOk>().okbutton();
		Host.Step(Frame);
		Report("tapped OK");
		var cop = GameObject.FindWithTag("Player");
		var exit = GameObject.FindWithTag("ExitPrion");
		GameObject.FindObjectOfType<AirPlaneButtonController>().OnPointerDown(new PointerEventData());
		// The loop ends when the policeman is within one unit of the exit or after 200 half-second
		// runs, so a policeman that never arrives cannot hold it forever.
		for (int i = 0; i < 200 && Vector3.Distance(cop.transform.position, exit.transform.position) > 1; i++)
		{
			Host.Run(0.5f, Frame);
			Report("holding walk");
		}
		// Nothing here detects collisions, so the exit's trigger message is sent by hand, with the
		// exit's collider as its argument.
		cop.SendMessage("OnTriggerEnter", exit.GetComponent<Collider>());
		Host.Step(Frame);
		Report("reached the exit");
		Host.Run(3.1f, Frame);
		Report("waited for the clear panel");
		GameObject.FindObjectOfType<GamePlayController>().ButtonPressed("next");
		Host.Run(0.1f, Frame);
		Report("tapped next");
	}

	static void Report(string step)
	{
		var timer = GameObject.FindObjectOfType<TimeOnSCreen>();
		var cop = GameObject.FindWithTag("Player");
		// The timer and policeman columns print "-" while those objects don't exist, as in the
		// menu scenes; the ad column counts every printed line that begins with "Ad shown".
		System.Console.WriteLine("[{0}] scene: {1}; panels: {2}; timer: {3}; banners: {4}; ads shown: {5}; policeman: {6}",
			step, Scenes.Names[Application.loadedLevel], string.Join(" ", Panels.Where(p => GameObject.Find(p))),
			timer ? timer.mytext.text : "-", string.Join(" ", admob.Admob.Instance().banners),
			Host.Output.Count(l => l.StartsWith("Ad shown")), cop ? (object)cop.transform.position : "-");
	}
}
