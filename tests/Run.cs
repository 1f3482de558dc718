using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does and drives it the same way.</summary>
static class Run
{
	static StringWriter output = new StringWriter();
	/// <summary>The game's static fields as they are at the launch, before any script runs.</summary>
	static readonly Dictionary<FieldInfo, object> statics = new Dictionary<FieldInfo, object>();

	static Run()
	{
		foreach (Type type in typeof(MotoState).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
				if (!type.Name.StartsWith("<") && !field.IsLiteral)
					statics[field] = field.GetValue(null) is Array array ? array.Clone() : field.GetValue(null);
	}

	/// <summary>A new launch of the game: statics back to their first values; fresh also clears the saved keys.</summary>
	public static void Start(bool fresh = true)
	{
		if (fresh) PlayerPrefs.DeleteAll();
		Engine.Reset();
		foreach (KeyValuePair<FieldInfo, object> field in statics)
			field.Key.SetValue(null, field.Value is Array array ? array.Clone() : field.Value);
		BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static;
		typeof(PlayerPrefs).GetField("values", hidden).SetValue(null, typeof(PlayerPrefs).GetMethod("Load", hidden).Invoke(null, null));
		Scenes.Register();
		output = new StringWriter();
		Console.SetOut(output);
		Application.LoadLevel("Loading");
		Engine.Wait(1.5f);
	}

	/// <summary>Starts the game, then loads a scene as AutoFade does.</summary>
	public static void Open(string scene)
	{
		Start();
		Application.LoadLevel(scene);
		Engine.Wait(0.2f);
	}

	public static void Click(string control, string handler = "OnClick")
	{
		Assert.True(Engine.Control(control, handler), control);
		Engine.Wait(0.1f);
	}

	/// <summary>A touch at (x, y) of the screen, y down, then the game runs for wait seconds.</summary>
	public static void Tap(float x, float y, float wait = 0.1f)
	{
		Engine.Tap(x, y);
		Engine.Wait(wait);
	}

	public static void Key()
	{
		Engine.Key(KeyCode.Escape);
		Engine.Wait(0.1f);
	}

	/// <summary>What the game printed since the start, or since the last Said.</summary>
	public static string Said()
	{
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		Assert.DoesNotContain("Exception in ", said);
		return said;
	}

	public static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Request(string code)
	{
		return "\"eventcode\":\"" + code + "\"";
	}
}
