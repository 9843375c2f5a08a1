// Stand-in for Unity's sound, animation, gizmo and collider components: only the members the game's
// scripts call. Sounds are reported as "sound: <clip>"; nothing is played or drawn. Not Unity's code.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (clip)
				Engine.Events.Add("sound: " + clip.name);
			else
				Debug.Log("PlayOneShot was called with a null AudioClip.");
		}
	}

	// The clip faded to last is the one playing.
	public class Animation : Component
	{
		string playing;

		public void CrossFade(string animation) { playing = animation; }
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	// Only the editor draws gizmos; here the colour is kept and nothing is drawn.
	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public class Collider : Component
	{
	}

	// The box is the object's position plus center, of the given size; rotation is not applied.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		internal Vector3 lastPosition;
		internal bool placed;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public ContactPoint[] contacts { get; private set; }

		internal Collision(Collider other, Vector3 point)
		{
			collider = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}
}

namespace UnityEngine.UI
{
}
