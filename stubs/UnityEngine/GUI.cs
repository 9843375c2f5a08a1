// Stand-in for Unity's immediate-mode GUI: each call of a frame becomes a line of the text screen
// (a button as "[n] text", a label as its text, a texture as "<name>"). Not Unity's code.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		// Kept for the scripts; the text screen has no positions to scale.
		public static Matrix4x4 matrix { get; set; }

		public static bool Button(Rect position, string text) { return Engine.Button(text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Engine.Button(text, style); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.Draw(Engine.Normalize(text)); }
		public static void Box(Rect position, string text) { Engine.Draw(Engine.Normalize(text)); }

		// A bar's length is its rect's width, so a texture shows that width where it has one.
		public static void DrawTexture(Rect position, Texture2D image)
		{
			Engine.Draw("<" + (image ? image.name : "") + (position.width > 0 ? " " + position.width : "") + ">");
		}
	}

	public static class GUILayout
	{
		public static Rect Window(int id, Rect clientRect, GUI.WindowFunction func, string text)
		{
			Engine.Draw("== " + text + " ==");
			func(id);
			return clientRect;
		}

		public static void Label(string text) { Engine.Draw(Engine.Normalize(text)); }
		public static bool Button(string text) { return Engine.Button(text, null); }
	}
}
