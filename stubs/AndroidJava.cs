/*
 * Stand-in for the Unity engine's bridge to Android Java (UnityEngine.AndroidJavaObject,
 * AndroidJavaClass). There is no Java here: CallStatic and GetStatic go to the C# stand-ins
 * registered for the Java class names the game asks for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		static readonly Dictionary<string, Type> registered = new Dictionary<string, Type> {
			{ "com.joymeng.PaymentSdkV2.PaymentJoy", typeof(PaymentJoy) },
			{ "com.unity3d.player.UnityPlayer", typeof(UnityPlayer) },
		};
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		Type standIn {
			get {
				if (registered.TryGetValue(className, out Type t)) return t;
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			}
		}

		public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)Call(methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			return (T)standIn.GetField(fieldName, BindingFlags.Public | BindingFlags.Static).GetValue(null);
		}

		object Call(string methodName, object[] args)
		{
			MethodInfo m = standIn.GetMethods(BindingFlags.Public | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null) throw new Exception("java.lang.NoSuchMethodError: " + className + "." + methodName);
			return m.Invoke(null, args);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

/// <summary>Stand-in for the Java class com.unity3d.player.UnityPlayer: the current activity.</summary>
public static class UnityPlayer
{
	public static UnityEngine.AndroidJavaObject currentActivity = new UnityEngine.AndroidJavaObject("android.app.Activity");
}
