// Stand-in for the Unity engine's parts: camera, collider and physics, animation, audio and
// render. Only the members that the game's scripts call, plus the few that the host's part needs.
// Nothing is drawn or heard: each part keeps its values. Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	// Orthographic, on a screen of 480 x 800 pixels; orthographicSize world units from the centre
	// to the top edge.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The first active camera.
		public static Camera main
		{
			get
			{
				Camera[] cameras = FindObjectsOfType<Camera>();
				return cameras.Length > 0 ? cameras[0] : null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 onPlane = new Vector3(position.x - 240, position.y - 400, 0) * (orthographicSize / 400);
			return new Ray(transform.position + transform.rotation * onPlane, transform.rotation * Vector3.forward);
		}

		// Pixels, with z the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 seen = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(seen.x * 400 / orthographicSize + 240, seen.y * 400 / orthographicSize + 400, seen.z);
		}
	}

	// A box of size (local units, times the object's scale), centred on the object and upright in
	// the world.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
		}

		// The nearest box that the ray enters, among active objects.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			direction = direction.normalized;
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (Collider box in Object.FindObjectsOfType<Collider>())
			{
				Vector3 centre = box.transform.position, half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
				float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = (centre[axis] - half[axis] - origin[axis]) / direction[axis];
					float high = (centre[axis] + half[axis] - origin[axis]) / direction[axis];
					if (float.IsNaN(low) || float.IsNaN(high))
						low = high = float.NegativeInfinity;
					enter = System.Math.Max(enter, System.Math.Min(low, high));
					leave = System.Math.Min(leave, System.Math.Max(low, high));
				}
				if (enter >= 0 && enter <= leave && enter < hitInfo.distance)
					hitInfo = new RaycastHit { point = origin + direction * enter, collider = box, distance = enter };
			}
			return hitInfo.collider != null;
		}
	}

	public class Animation : Behaviour
	{
		// The lengths in seconds of the object's clips by name; the clips themselves are art.
		public Dictionary<string, float> lengths = new Dictionary<string, float>();
		// The clip that plays by itself when the object starts.
		public string clip;
		string playing;
		float timeLeft;

		void Start()
		{
			if (clip != null)
				Play(clip);
		}

		void Update()
		{
			timeLeft -= Time.deltaTime;
		}

		public void Play(string animation)
		{
			playing = animation;
			timeLeft = lengths[animation];
		}

		public bool IsPlaying(string name)
		{
			return playing == name && timeLeft > 0;
		}
	}

	public class AudioSource : Behaviour
	{
		// The clips it played, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class AudioClip : Object { }

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Mesh : Object { }
}
