using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs the start anew on an empty device folder: every static field of the game, the
/// stand-ins and the start back at its first value.
/// </summary>
public abstract class World : IDisposable
{
	protected StringWriter log = new StringWriter();
	protected string folder = Directory.CreateTempSubdirectory().FullName;

	protected World()
	{
		Restart();
	}

	/// <summary>A new run of the program on the same device folder.</summary>
	protected void Restart()
	{
		List<Type> types = new List<Type>(typeof(Program).Assembly.GetTypes());
		types.AddRange(typeof(GameController).Assembly.GetTypes());
		types.AddRange(typeof(SceneHost).Assembly.GetTypes());
		foreach (Type type in types)
		{
			if (type.Name.Contains('<') || type.ContainsGenericParameters)
			{
				continue;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral)
				{
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				}
			}
			if (type.TypeInitializer != null)
			{
				// Runs the static initializer again.
				DynamicMethod initializer = new DynamicMethod("Initialize", null, Type.EmptyTypes, typeof(World).Module, true);
				ILGenerator il = initializer.GetILGenerator();
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				initializer.Invoke(null, null);
			}
		}
		Application.persistentDataPath = folder;
		Console.SetError(log);
		Program.Start();
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	protected string Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
		return Program.Show();
	}

	/// <summary>Splash, the first Play with its help, then the grid.</summary>
	protected string ToGrid()
	{
		return Run("wait 3.5", "press Play", "press Play");
	}

	protected string Text(string name)
	{
		return SceneHost.Objects().Find(gameObject => gameObject.name == name).GetComponent<Text>().text;
	}
}
