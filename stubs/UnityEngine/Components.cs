// Stand-in for the Unity engine (UnityEngine): the components that the game's scripts use.
// Nothing is drawn or played: what a player would see or hear is written to the player's log.
using System;

namespace UnityEngine {

	// Every sprite is a blank one-unit square.
	public class SpriteRenderer : Behaviour {

		public int sortingOrder;
		public Color color = new Color (1, 1, 1, 1);

		// Centred on the object, one unit wide and high times its scale, grown to hold it when turned.
		public Bounds bounds {
			get {
				Vector3 scale = transform.lossyScale;
				double angle = transform.rotation.eulerAngles.z * Math.PI / 180;
				double cos = Math.Abs (Math.Cos (angle)), sin = Math.Abs (Math.Sin (angle));
				float width = Math.Abs (scale.x), height = Math.Abs (scale.y);
				return new Bounds (transform.position, new Vector3 ((float)(width * cos + height * sin), (float)(width * sin + height * cos), 0));
			}
		}
	}

	public class Animator : Behaviour {
	}

	public class AudioSource : Behaviour {

		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			Player.Log ("sound " + gameObject.name);
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component {

		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			Player.Log ("particles " + gameObject.name);
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	// Orthographic, on a screen of 1500 by 1000 pixels.
	public class Camera : Behaviour {

		const float pixelWidth = 1500, pixelHeight = 1000;

		public float orthographicSize = 5;
		public float aspect = pixelWidth / pixelHeight;

		public static Camera main {
			get {
				foreach (GameObject go in GameObject.all)
					foreach (Component c in go.components)
						if (c is Camera camera && go.activeInHierarchy)
							return camera;
				GameObject main = new GameObject ("Main Camera");
				main.transform.position = new Vector3 (0, 0, -10);
				return main.AddComponent<Camera> ();
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			return transform.position + new Vector3 ((p.x / pixelWidth * 2 - 1) * orthographicSize * aspect, (p.y / pixelHeight * 2 - 1) * orthographicSize, p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 d = p - transform.position;
			return new Vector3 ((d.x / (orthographicSize * aspect) + 1) / 2 * pixelWidth, (d.y / orthographicSize + 1) / 2 * pixelHeight, d.z);
		}
	}
}
