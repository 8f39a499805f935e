// Stand-in for the Unity engine, part of stubs/UnityEngine: objects, components and the scene.
// Plain: only the members that the game's scripts call, under Unity's names; no renderer, no
// audio output, no physics beyond a rigidbody's velocity and gravity and a collider's bounds.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool mDestroyed;

		internal virtual bool Destroyed { get { return mDestroyed; } }

		/// <summary>False for null and for an object destroyed at the end of an earlier frame.</summary>
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.Destroyed;
		}

		/// <summary>Destroys the object, its children included, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.sDestroyed.Add((GameObject)obj);
		}

		/// <summary>Clones the hierarchy and its components; the clone's root is named "(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awaken(clone);
			return clone;
		}

		/// <summary>The active objects of that type, in an array of that element type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.sObjects)
			{
				if (go.activeInHierarchy && type.IsInstanceOfType(go))
					found.Add(go);
			}
			Array array = Array.CreateInstance(type, found.Count);
			found.ToArray().CopyTo(array, 0);
			return (Object[])array;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).mKeep = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool mActive = true;
		internal bool mAsset;
		internal bool mKeep;
		internal List<Component> mComponents = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.sObjects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return mActive; } }
		public bool activeInHierarchy
		{
			get { return mActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value)
		{
			mActive = value;
			Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			mComponents.Add(component);
			Engine.Added(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in mComponents)
			{
				T found = component as T;
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.sObjects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.sObjects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.mActive = mActive;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component component in mComponents)
			{
				if (!(component is Transform))
					copy.mComponents.Add(component.Copy(copy));
			}
			foreach (Transform child in transform.mChildren)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public AudioSource audio { get { return gameObject.audio; } }

		internal override bool Destroyed { get { return gameObject.mDestroyed; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool mAwoken;
		internal bool mStarted;

		/// <summary>Calls the method of that name after that many seconds of scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.StartRoutine(this, Delay(methodName, time));
		}

		IEnumerator Delay(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, (IEnumerator)Engine.Send(this, methodName));
		}

		internal override Component Copy(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy(owner);
			copy.mAwoken = false;
			copy.mStarted = false;
			return copy;
		}
	}

	/// <summary>Position is the parent's position plus localPosition; rotation is only kept.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform mParent;
		internal List<Transform> mChildren = new List<Transform>();

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null)
					mParent.mChildren.Remove(this);
				mParent = value;
				if (value != null)
					value.mChildren.Add(this);
			}
		}

		public Transform FindChild(string name)
		{
			return mChildren.Find(child => child.gameObject.name == name);
		}
	}

	public class Material
	{
		public Texture mainTexture;
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy(GameObject owner)
		{
			Renderer copy = (Renderer)base.Copy(owner);
			copy.material = new Material { mainTexture = material.mainTexture, color = material.color };
			return copy;
		}
	}

	/// <summary>An axis-aligned box on the transform's position, sized by its scale.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	/// <summary>Each frame a body that isn't kinematic gains gravity and moves by its velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
		public Material material = new Material();
	}

	/// <summary>Plays nothing; remembers the clip it was told to play.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	/// <summary>Orthographic only: orthographicSize is half the view's height in world units.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject go = Engine.sObjects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x / Screen.width * 2 - 1) * HalfWidth, eye.y + (position.y / Screen.height * 2 - 1) * orthographicSize, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(((position.x - eye.x) / HalfWidth + 1) / 2 * Screen.width, ((position.y - eye.y) / orthographicSize + 1) / 2 * Screen.height, position.z - eye.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 point = WorldToScreenPoint(position);
			return new Vector3(point.x / Screen.width, point.y / Screen.height, point.z);
		}
	}
}
