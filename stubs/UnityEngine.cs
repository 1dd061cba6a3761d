// Plain stand-in for the UnityEngine members that the scripts call.
namespace UnityEngine;

public class HideInInspector : Attribute {
}
public struct Vector2 {
	public float x, y;
}
public record struct Vector3 (float x, float y, float z) {
	public static Vector3 one = new (1, 1, 1);
	public static Vector3 operator * (Vector3 v, float d) => new (v.x * d, v.y * d, v.z * d);
	public static implicit operator Vector2 (Vector3 v) => new () { x = v.x, y = v.y };
}
public class Transform {
	public Vector3 position, eulerAngles;
}
public class GameObject {
	public static List<GameObject> all = new ();
	public string name;
	public int layer;
	public bool activeSelf = true;
	public Transform transform = new ();
	public List<Component> components = new ();
	public GameObject (string name) {
		this.name = name;
		all.Add (this);
	}
	public GUIText guiText => (GUIText) components.Find (c => c is GUIText);
	public T AddComponent<T> () where T : Component, new () {
		T component = new T { gameObject = this };
		components.Add (component);
		return component;
	}
	public void SetActive (bool value) => activeSelf = value;
	public static GameObject Find (string name) => all.Find (g => g.activeSelf && g.name == name);
}
public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Camera camera => (Camera) GetComponent (typeof (Camera));
	public Component GetComponent (Type type) => gameObject.components.Find (type.IsInstanceOfType);
}
public class MonoBehaviour : Component {
}
public class TextMesh : Component {
	public string text;
}
public class GUIText : Component {
	public string text;
}
public class Camera : Component {
	/// <summary>
	/// In this stub this is set by hand, while Unity finds the camera tagged MainCamera.
	/// </summary>
	public static Camera main;
	/// <summary>
	/// Here the aspect stays 16/9, while Unity takes it from the screen.
	/// </summary>
	public float orthographicSize = 5, aspect = 16f / 9;
	public Vector3 ViewportToWorldPoint (Vector3 v) {
		Vector3 p = transform.position;
		return new (p.x + (v.x * 2 - 1) * orthographicSize * aspect, p.y + (v.y * 2 - 1) * orthographicSize, p.z + v.z);
	}
}
static class Time {
	public static float deltaTime, smoothDeltaTime;
}
static class Mathf {
	public static float Abs (float f) => Math.Abs (f);
	public static float SmoothDamp (float current, float target, ref float velocity, float smoothTime) => SmoothDamp (current, target, ref velocity, smoothTime, float.PositiveInfinity, Time.deltaTime);
	// Critically damped; reach capped at maxSpeed * smoothTime; never passes target.
	public static float SmoothDamp (float current, float target, ref float velocity, float smoothTime, float maxSpeed, float deltaTime) {
		// Unlike Unity, this stub does not raise a zero smoothTime to a small minimum.
		float omega = 2 / smoothTime, reach = maxSpeed * smoothTime, offset = Math.Clamp (current - target, -reach, reach);
		float pull = velocity + omega * offset, decay = MathF.Exp (-omega * deltaTime), result = current - offset + (offset + pull * deltaTime) * decay;
		velocity = (velocity - omega * pull * deltaTime) * decay;
		if (target > current != result > target)
			return result;
		velocity = 0;
		return target;
	}
}
static class LayerMask {
	public static string[] layers = new string[32];
	public static int NameToLayer (string name) => Array.IndexOf (layers, name);
}
static class Physics2D {
	// No physics: hits an active object on a masked layer within half a unit of the line's box.
	public static bool Linecast (Vector2 a, Vector2 b, int layerMask) => GameObject.all.Exists (g => g.activeSelf && (layerMask >> g.layer & 1) == 1 && Near (g.transform.position.x, a.x, b.x) && Near (g.transform.position.y, a.y, b.y));
	static bool Near (float v, float a, float b) => Math.Abs (v - (a + b) / 2) <= Math.Abs (a - b) / 2 + 0.5f;
}
