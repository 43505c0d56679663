// Stand-in only, no engine class: the few members that a host needs to play the engine's part,
// the scene table (name -> builder), one frame of N seconds and one input event.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class SceneHost
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loadedLevel;
		internal static string pendingLevel;
		internal static List<Object> doomed = new List<Object>();

		public static List<GameObject> Objects()
		{
			return new List<GameObject>(GameObject.all);
		}

		/// <summary>
		/// Pending Starts, every Update, the layout of each LayoutGroup, then the destroys and the
		/// level load.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour is LayoutGroup)
				{
					Call(behaviour, "CalculateLayoutInputHorizontal");
				}
			}
			Flush();
		}

		/// <summary>Runs a tap or a typed text, then its destroys and level load.</summary>
		public static void Event(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			Flush();
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject.all)
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour && !doomed.Contains(gameObject) && !doomed.Contains(component))
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		/// <summary>Calls a lifecycle method found by name whatever its access; an exception is logged.</summary>
		internal static void Call(Component component, string method)
		{
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (info != null)
				{
					info.Invoke(component, null);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		private static void Flush()
		{
			foreach (Object obj in doomed.ToArray())
			{
				if (obj is GameObject)
				{
					Remove((GameObject)obj);
				}
				else if (((Component)obj).gameObject.components.Remove((Component)obj))
				{
					Call((Component)obj, "OnDestroy");
				}
			}
			doomed.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject gameObject in GameObject.all.ToArray())
				{
					Transform root = gameObject.transform;
					while (root.parent != null)
					{
						root = root.parent;
					}
					if (!root.gameObject.kept)
					{
						Remove(gameObject);
					}
				}
				loadedLevel = level;
				Event(() => scenes[level]());
			}
		}

		private static void Remove(GameObject gameObject)
		{
			if (GameObject.all.Remove(gameObject))
			{
				foreach (Component component in gameObject.components)
				{
					Call(component, "OnDestroy");
				}
				foreach (Transform child in gameObject.transform.children)
				{
					Remove(child.gameObject);
				}
			}
		}
	}
}
