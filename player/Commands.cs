// The start: typed commands that do what a player's touches do (buttons, inputs, IMGUI), then run frames.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	// Set by "quit": the program ends after it.
	public static bool Ended;

	public static void Run(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
		switch (words[0])
		{
			case "call":
				Call(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries), output);
				break;
			case "click":
				GameObject button = Find(rest);
				if (button == null) output.WriteLine("no object " + rest);
				else button.SendMessage("OnClick");
				break;
			case "type":
				int space = rest.IndexOf(' ');
				string path = space < 0 ? rest : rest.Substring(0, space);
				GameObject field = Find(path);
				UIInput input = field == null ? null : Has<UIInput>(field) ?? (field.transform.parent == null ? null : Has<UIInput>(field.transform.parent.gameObject));
				if (input == null) output.WriteLine("no input " + path);
				else input.value = space < 0 ? "" : rest.Substring(space + 1);
				break;
			case "gui":
				Engine.PressGui(rest);
				break;
			case "frames":
				int n;
				if (!int.TryParse(rest, out n)) { output.WriteLine("frames needs a number"); return; }
				for (int i = 0; i < n; i++) Engine.Frame();
				break;
			case "show":
				UIRoot root = UnityEngine.Object.FindObjectOfType<UIRoot>();
				if (root == null) output.WriteLine("no UI root");
				else Show(root.transform, 0, output);
				return;
			case "quit":
				Engine.Quit();
				Ended = true;
				return;
			default:
				output.WriteLine("unknown command " + words[0]);
				return;
		}
		Engine.RunUntilIdle();
	}

	// call <Component> <Method> [args]: the method on the first active component of that class, as a
	// scene button wired to it calls it.
	static void Call(string[] args, TextWriter output)
	{
		if (args.Length < 2) { output.WriteLine("call <Component> <Method> [args]"); return; }
		Type type = typeof(UIManager).Assembly.GetType(args[0]);
		Component target = type == null ? null : UnityEngine.Object.FindObjectOfType(type) as Component;
		if (target == null) { output.WriteLine("no component " + args[0]); return; }
		string[] values = args.Skip(2).ToArray();
		MethodInfo method = null;
		for (Type t = type; t != null && method == null; t = t.BaseType)
		{
			method = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.FirstOrDefault(m => m.Name == args[1] && m.GetParameters().Length == values.Length);
		}
		if (method == null) { output.WriteLine("no method " + args[0] + "." + args[1] + " with " + values.Length + " arguments"); return; }
		ParameterInfo[] parameters = method.GetParameters();
		object[] passed = new object[values.Length];
		for (int i = 0; i < values.Length; i++)
		{
			Type p = parameters[i].ParameterType;
			if (p == typeof(GameObject))
			{
				passed[i] = Find(values[i]);
				if (passed[i] == null) { output.WriteLine("no object " + values[i]); return; }
			}
			else if (p.IsEnum) passed[i] = Enum.Parse(p, values[i]);
			else passed[i] = Convert.ChangeType(values[i], p, System.Globalization.CultureInfo.InvariantCulture);
		}
		try
		{
			method.Invoke(target, passed);
		}
		catch (TargetInvocationException e)
		{
			// As in Unity, a script's exception is logged and the game goes on.
			output.WriteLine("exception: " + e.InnerException);
		}
	}

	// Names separated by '/': the first matches any active object, the rest its active children; first match wins.
	// A name may end in "#N": the N-th active object of that name among its siblings.
	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		foreach (GameObject go in Engine.Objects.ToArray())
		{
			if (go != null && go.activeInHierarchy && Matches(go, names[0]))
			{
				GameObject found = Below(go, names, 1);
				if (found != null) return found;
			}
		}
		return null;
	}

	static GameObject Below(GameObject go, string[] names, int index)
	{
		if (index == names.Length) return go;
		for (int i = 0; i < go.transform.childCount; i++)
		{
			GameObject child = go.transform.GetChild(i).gameObject;
			if (child.activeSelf && Matches(child, names[index]))
			{
				GameObject found = Below(child, names, index + 1);
				if (found != null) return found;
			}
		}
		return null;
	}

	static bool Matches(GameObject go, string part)
	{
		int hash = part.LastIndexOf('#'), nth;
		if (hash < 0 || !int.TryParse(part.Substring(hash + 1), out nth)) return go.name == part;
		string name = part.Substring(0, hash);
		if (go.name != name) return false;
		Transform parent = go.transform.parent;
		var siblings = parent == null ? Engine.Objects.Where(o => o.transform.parent == null)
			: Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject);
		return siblings.Where(o => o.activeSelf && o.name == name).ElementAtOrDefault(nth - 1) == go;
	}

	// GetComponents, since GetComponent on a placeholder adds the missing component.
	static T Has<T>(GameObject go) where T : Component
	{
		T[] found = go.GetComponents<T>();
		return found.Length > 0 ? found[0] : null;
	}

	// The active objects under the UI root, indented by depth, with label texts and sprite names.
	static void Show(Transform t, int depth, TextWriter output)
	{
		string line = new string(' ', depth * 2) + t.name;
		UILabel label = Has<UILabel>(t.gameObject);
		if (label != null) line += " \"" + label.text.Replace("\n", "\\n") + "\"";
		UISprite sprite = Has<UISprite>(t.gameObject);
		if (sprite != null) line += " [" + sprite.spriteName + "]";
		output.WriteLine(line);
		for (int i = 0; i < t.childCount; i++)
		{
			if (t.GetChild(i).gameObject.activeSelf) Show(t.GetChild(i), depth + 1, output);
		}
	}
}
