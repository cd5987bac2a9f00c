// Stand-in for the Unity engine (not the engine): sound, looks and GUI. Nothing is drawn or
// heard; each sound, music change, label and drawn texture prints one line.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public void SetTexture (string propertyName, Texture texture) {
			if (propertyName == "_MainTex")
				mainTexture = texture;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public void Play () {
			Engine.Print ("music " + clip.name);
		}

		public void Stop () {
			Engine.Print ("music stopped");
		}

		public void PlayOneShot (AudioClip clip) {
			if (volume > 0)
				Engine.Print ("sound " + clip.name);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Engine.Print ("sound " + clip.name);
		}
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public static class GUI
	{
		public static Color contentColor = Color.white;

		public static void DrawTexture (Rect position, Texture image) {
			Engine.Print ("texture " + image.name);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.Print ("label " + text);
		}

		// True in the frame the left button goes down inside the rect; GUI y runs down from the top.
		public static bool Button (Rect position, Texture image, GUIStyle style) {
			Vector3 mouse = Input.mousePosition;
			return Input.GetMouseButtonDown (0) && position.Contains (new Vector2 (mouse.x, Screen.height - mouse.y));
		}
	}
}
