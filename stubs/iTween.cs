// Replacement for the iTween tween library: each tween is a component on its target that lands
// on the target value once its delay plus time have passed in engine time, so the tween that
// finishes last wins. Easing, loops and unknown keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInExpo, easeOutExpo, easeOutElastic }
	public enum LoopType { pingPong }

	string kind;
	Hashtable args;
	float end;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable args = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
		{
			args[pairs[i]] = pairs[i + 1];
		}
		return args;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, "move", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Add(target, "fade", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Add(target, "scale", args);
	}

	static void Add(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.end = Time.time + tween.Get("delay", 0) + tween.Get("time", 0);
	}

	float Get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		if (Time.time < end)
		{
			return;
		}
		if (kind == "move")
		{
			transform.position = new Vector3(Get("x", transform.position.x), Get("y", transform.position.y), transform.position.z);
		}
		if (kind == "scale")
		{
			transform.localScale = new Vector3(Get("x", transform.localScale.x), Get("y", transform.localScale.y), transform.localScale.z);
		}
		if (kind == "fade" && guiTexture)
		{
			guiTexture.color.a = Get("alpha", guiTexture.color.a);
		}
		if (kind == "fade" && guiText)
		{
			guiText.color.a = Get("alpha", guiText.color.a);
		}
		Destroy(this);
	}
}
