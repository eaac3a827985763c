// Stand-in for the native-dialog plug-in: a dialog is printed and stays open until the host
// answers it with YES or NO.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum MNDialogResult { YES, NO }

public class MobileNativeDialog
{
	public static readonly List<MobileNativeDialog> open = new List<MobileNativeDialog>();
	public Action<MNDialogResult> OnComplete;
	readonly string title;

	public MobileNativeDialog(string title, string message)
	{
		this.title = title;
		Debug.Log("Dialog " + title + ": " + message + " (yes/no)");
		open.Add(this);
	}

	// Not the plug-in's: the host answers the dialog opened last.
	public static void Answer(MNDialogResult result)
	{
		MobileNativeDialog dialog = open[open.Count - 1];
		open.Remove(dialog);
		Debug.Log("Dialog " + dialog.title + " answered " + result);
		if (dialog.OnComplete != null)
		{
			dialog.OnComplete(result);
		}
	}
}
