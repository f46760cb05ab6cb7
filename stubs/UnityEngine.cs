// A plain stand-in for the Unity engine, no physics, no rendering: only the members that the
// scripts and example/ use.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public enum KeyCode { W, A, S, D, Space, LeftShift }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public override string ToString() => $"({x:F4}, {y:F4}, {z:F4})";
	}

	public static class Quaternion {
		const float degree = MathF.PI / 180;
		public static N.Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree);
	}

	public class Transform {
		public Vector3 position;
		public N.Quaternion rotation = N.Quaternion.Identity;
		public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
		public Vector3 right => N.Vector3.Transform(N.Vector3.UnitX, rotation);
		public void Rotate(float x, float y, float z) { rotation *= Quaternion.Euler(x, y, z); }
	}

	public class MonoBehaviour { }

	public class GameObject {
		public Transform transform = new Transform();
		List<object> components = new List<object>();
		public T AddComponent<T>() where T : new() { T c = new T(); components.Add(c); return c; }
		public T GetComponent<T>() => (T)components.Find(c => c is T);
		public void SendMessage(string name, params object[] values) {
			foreach (object c in components) {
				// Components lacking the method are skipped silently here; Unity's default
				// SendMessage reports an error when no component receives it.
				c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, values);
			}
		}
	}

	public class Rigidbody {
		public Vector3 force;
		/// <summary>
		/// AddForce only adds to the force sum and moves nothing, whereas Unity's physics moves the
		/// body by it.
		/// </summary>
		public void AddForce(Vector3 f) { force += f; }
	}

	public class Collider { }
	public class BoxCollider : Collider { }
	public class Collision { public Collider collider; }

	public static class Input {
		public static HashSet<string> held = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetMouseButton(int button) => held.Contains("Mouse" + button);
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
	}

	/// <summary>
	/// Writable here; Unity's are read-only.
	/// </summary>
	public static class Time { public static float time, deltaTime = 1 / 60f; }
}
