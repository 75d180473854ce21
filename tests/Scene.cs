// The host's part shared by the tests: each test begins on a fresh, empty scene in a fresh working
// folder (Resources and screenshots live below it); tests run one at a time (game classes keep statics).
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
	/// <summary>
	/// Taken before the constructor moves into Folder, so Dispose can go back.
	/// </summary>
	readonly string home = Directory.GetCurrentDirectory();
	protected readonly string Folder = Path.Combine(Path.GetTempPath(), "dino-test-" + Guid.NewGuid().ToString("N"));

	protected Scene()
	{
		Directory.CreateDirectory(Folder);
		// Relative paths such as Assets/Resources now land inside this test's own folder.
		Directory.SetCurrentDirectory(Folder);
		Host.NewScene();
	}

	public void Dispose()
	{
		// Leave the folder before deleting it, since removing the current working folder can fail.
		Directory.SetCurrentDirectory(home);
		Directory.Delete(Folder, true);
	}

	/// <summary>An object with a component, as the scene held it.</summary>
	protected static T Make<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	/// <summary>Files in Assets/Resources below the working folder, as the game's photos are.</summary>
	protected static void Photos(params string[] names)
	{
		Directory.CreateDirectory(Path.Combine("Assets", "Resources"));
		// Empty files are enough because the tests look only at names and counts.
		foreach (string n in names) File.WriteAllBytes(Path.Combine("Assets", "Resources", n + ".png"), new byte[0]);
	}

	/// <summary>
	/// Press and release are a step apart, so the key counts as one press.
	/// </summary>
	protected static void Tap(string key) { Input.Press(key); Host.Step(); Input.Release(key); Host.Step(); }

	protected static bool Drew(string what) { return Host.Drawn.Exists(d => d.what == what); }
}
