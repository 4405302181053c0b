// A plain stand-in for the Unity engine, not the engine: only the UnityEngine members that the
// scripts in src/ call, plus Engine, by which a host runs the loop and reads what happened.
// There are no scenes, rendering, sound or physics bodies; the camera looks straight down on
// the ground plane y = 0, one screen pixel to a world unit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>The host's side: the live objects, the frame loop and a log of what happened.</summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		internal static readonly List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();
		internal static int frame;

		/// <summary>Forgets every object, coroutine, saved pref, click and log line, and sets the time to 0.</summary>
		public static void Reset(){
			objects.Clear();
			log.Clear();
			routines.Clear();
			PlayerPrefs.values.Clear();
			Input.clicked = false;
			frame = 0;
		}

		/// <summary>Runs the loop for that many seconds, one Time.deltaTime a frame: Start once and Update
		/// on each enabled behaviour of an active object, then the coroutines whose wait has passed.</summary>
		public static void Run(float seconds){
			for(int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--){
				frame++;
				foreach(var b in objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()){
					if(!b.enabled) continue;
					if(!b.started){ b.started = true; b.Call("Start", null); }
					b.Call("Update", null);
				}
				foreach(var r in routines.ToList()){
					if(Time.time < r.due) continue;
					routines.Remove(r);
					Resume(r.routine);
				}
				Input.clicked = false;
			}
		}

		internal static void Resume(IEnumerator routine){
			if(!routine.MoveNext()) return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
			routines.Add((routine, Time.time + wait));
		}
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frame * deltaTime; } }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta){
			Vector3 offset = target - current;
			float d = offset.magnitude;
			return d <= maxDistanceDelta || d == 0 ? target : current + offset * (maxDistanceDelta / d);
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction){ this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		/// <summary>Hits the ground plane y = 0, the only collider there is.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo){
			hitInfo = default;
			if(ray.direction.y >= 0 || ray.origin.y < 0) return false;
			hitInfo.point = ray.origin + ray.direction * (-ray.origin.y / ray.direction.y);
			return true;
		}
	}

	public class Camera {
		public static Camera main { get; } = new Camera();
		public Ray ScreenPointToRay(Vector3 pos){ return new Ray(new Vector3(pos.x, 10, pos.y), Vector3.down); }
	}

	public static class Input {
		internal static bool clicked;
		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButtonDown(int button){ return button == 0 && clicked; }

		/// <summary>The host's left click at a screen point, seen by the next frame.</summary>
		public static void Click(float x, float y){
			mousePosition = new Vector3(x, y, 0);
			clicked = true;
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key){ return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static float GetFloat(string key){ return values.TryGetValue(key, out var v) && v is float f ? f : 0f; }
		public static void SetInt(string key, int value){ Save(key, value, value.ToString()); }
		public static void SetFloat(string key, float value){ Save(key, value, value.ToString(CultureInfo.InvariantCulture)); }

		static void Save(string key, object value, string text){
			values[key] = value;
			Engine.log.Add("PlayerPrefs " + key + " = " + text);
		}
	}

	public static class Application {
		/// <summary>Records the scene asked for; the scenes are not part of this code.</summary>
		public static void LoadLevel(string name){ Engine.log.Add("scene " + name); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds){ this.seconds = seconds; }
	}

	/// <summary>Resumes the routine in the next frame's pass over the coroutines.</summary>
	public class WaitForEndOfFrame { }

	public class Object {
		public string name;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation){
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.log.Add("created " + copy.name + " at " + position);
			return copy;
		}

		public static void Destroy(GameObject obj){
			Engine.objects.Remove(obj);
			Engine.log.Add("destroyed " + obj.name);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value){
			if(value == activeSelf) return;
			activeSelf = value;
			Engine.log.Add((value ? "shown " : "hidden ") + name);
		}

		public T AddComponent<T>() where T : Component, new(){
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Calls the method of that name, with value if it takes one, on each MonoBehaviour here.</summary>
		public void SendMessage(string methodName, object value = null){
			foreach(var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Collider : Component { }

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class AudioSource : Behaviour {
		public void Play(){ Engine.log.Add("played " + gameObject.name); }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>Runs the routine up to its first yield now; Engine.Run resumes it.</summary>
		public void StartCoroutine(IEnumerator routine){ Engine.Resume(routine); }

		internal void Call(string method, object value){
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m == null) return;
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}
