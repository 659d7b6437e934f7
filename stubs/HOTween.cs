// Working replacement of the HOTween tween library (Holoville.HOTween), written for this project
// on the engine stand-in: it tweens the named properties the game uses (position, localScale,
// rotation through euler angles) over game time and calls OnComplete callbacks.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;

namespace Holoville.HOTween
{
	public enum CallbackType { OnComplete }

	public class TweenParms
	{
		internal readonly List<(string name, object value, bool relative)> props = new List<(string, object, bool)> ();
		public TweenParms Prop (string propName, object endVal, bool isRelative = false)
		{
			props.Add ((propName, endVal, isRelative));
			return this;
		}
	}

	public class Tweener
	{
		readonly object target;
		readonly float duration;
		float elapsed;
		readonly List<(PropertyInfo prop, Vector3 from, Vector3 to)> props = new List<(PropertyInfo, Vector3, Vector3)> ();
		Action onComplete;

		internal Tweener (object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			foreach (var (name, value, relative) in parms.props) {
				PropertyInfo prop = target.GetType ().GetProperty (name);
				Vector3 from = Read (prop), to = (Vector3)value;
				props.Add ((prop, from, relative ? from + to : to));
			}
		}

		public Tweener ApplyCallback (CallbackType callbackType, Action callback)
		{
			onComplete = callback;
			return this;
		}

		Vector3 Read (PropertyInfo prop)
		{
			object v = prop.GetValue (target);
			return v is Quaternion q ? q.eulerAngles : (Vector3)v;
		}

		/// <summary>Moves on by dt seconds; true once finished or once its target is destroyed.</summary>
		internal bool Advance (float dt)
		{
			if (target is UnityEngine.Object o && o == null)
				return true;
			elapsed += dt;
			float t = duration <= 0 ? 1 : Math.Min (elapsed / duration, 1);
			foreach (var (prop, from, to) in props) {
				Vector3 v = Vector3.Lerp (from, to, Quad.EaseOut (t));
				prop.SetValue (target, prop.PropertyType == typeof(Quaternion) ? new Quaternion { eulerAngles = v } : (object)v);
			}
			if (t < 1)
				return false;
			onComplete?.Invoke ();
			return true;
		}
	}

	public static class HOTween
	{
		static TweenRunner runner;

		public static Tweener To (object target, float duration, TweenParms parms)
		{
			if (runner == null) {
				GameObject holder = new GameObject ("HOTween");
				UnityEngine.Object.DontDestroyOnLoad (holder);
				runner = holder.AddComponent<TweenRunner> ();
			}
			Tweener tween = new Tweener (target, duration, parms);
			runner.tweens.Add (tween);
			return tween;
		}
	}
}

namespace Holoville.HOTween.Core
{
	/// <summary>Advances the tweens each frame by Time.deltaTime, so they stop while timeScale is 0.</summary>
	public class TweenRunner : MonoBehaviour
	{
		internal readonly List<Tweener> tweens = new List<Tweener> ();

		void Update ()
		{
			foreach (Tweener tween in tweens.ToArray ())
				if (tween.Advance (Time.deltaTime))
					tweens.Remove (tween);
		}
	}
}

namespace Holoville.HOTween.Core.Easing
{
	/// <summary>HOTween's default curve, ease-out quadratic.</summary>
	public static class Quad
	{
		public static float EaseOut (float t) { return t * (2 - t); }
	}
}
