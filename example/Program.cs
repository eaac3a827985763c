// Plays the engine's part for the menu scene: builds it, then taps one object name a line, or
// answers an open dialog with yes or no, printing what the engine printed and what is shown.
using System;
using UnityEngine;

int level = args.Length == 2 && args[0] == "level-complete" ? int.Parse(args[1]) : 0;
Scene.Build(level);
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
	line = line.Trim();
	Console.WriteLine("> " + line);
	if (line == "yes" || line == "no")
	{
		if (MobileNativeDialog.open.Count == 0)
		{
			Console.WriteLine("no dialog is open");
			continue;
		}
		MobileNativeDialog.Answer(line == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
		Scene.Settle();
	}
	else if (!Scene.Tap(line))
	{
		Console.WriteLine(line + " is not on screen");
		continue;
	}
	Show();
}

static void Show()
{
	foreach (string printed in Host.printed)
	{
		Console.WriteLine("  " + printed);
	}
	Host.printed.Clear();
	Console.WriteLine(Scene.Shown());
}
