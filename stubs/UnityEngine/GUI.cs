// Stand-in for the Unity engine, part of stubs/UnityEngine: immediate-mode GUI, one OnGUI pass a
// frame. Nothing is rendered: each pass records what it drew inside the clip, and a button is
// pressed by a tap on the part of it that is shown. GUI.matrix is kept but not applied.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix;
		internal static Vector2? sTap;
		internal static List<string> sDrawn = new List<string>();
		static List<Rect> sGroups = new List<Rect>();
		static List<Rect> sClips = new List<Rect>();

		public static void BeginGroup(Rect position)
		{
			Rect area = Place(position);
			sClips.Add(Clip(area));
			sGroups.Add(area);
		}

		public static void EndGroup()
		{
			sGroups.RemoveAt(sGroups.Count - 1);
			sClips.RemoveAt(sClips.Count - 1);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label", position, text, style.normal.background);
		}

		/// <summary>True in the frame of a tap on it; the first button that takes a tap uses it up.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect shown = Draw("button", position, text, style.normal.background);
			if (sTap == null || !shown.Contains(sTap.Value))
				return false;
			sTap = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", position, "", image);
		}

		internal static void Reset()
		{
			sGroups.Clear();
			sClips.Clear();
		}

		static Rect Place(Rect position)
		{
			if (sGroups.Count == 0)
				return position;
			Rect group = sGroups[sGroups.Count - 1];
			return new Rect(group.x + position.x, group.y + position.y, position.width, position.height);
		}

		static Rect Clip(Rect area)
		{
			Rect clip = sClips.Count == 0 ? new Rect(0, 0, Screen.width, Screen.height) : sClips[sClips.Count - 1];
			float left = System.Math.Max(area.x, clip.x);
			float top = System.Math.Max(area.y, clip.y);
			float right = System.Math.Min(area.x + area.width, clip.x + clip.width);
			float bottom = System.Math.Min(area.y + area.height, clip.y + clip.height);
			return new Rect(left, top, System.Math.Max(0, right - left), System.Math.Max(0, bottom - top));
		}

		/// <summary>Records a control shown inside the clip, as "kind x,y wxh "text" [texture]".</summary>
		static Rect Draw(string kind, Rect position, string text, Texture image)
		{
			Rect area = Place(position);
			Rect shown = Clip(area);
			if (shown.width > 0 && shown.height > 0 && (kind != "label" || text != "" || image != null))
				sDrawn.Add(kind + " " + (int)area.x + "," + (int)area.y + " " + (int)area.width + "x" + (int)area.height + (text == "" ? "" : " \"" + text + "\"") + " [" + (image == null ? "" : image.name) + "]");
			return shown;
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public static GUIStyle none = new GUIStyle();
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public Vector2 contentOffset;
	}

	/// <summary>Kept to the API only: GUI.matrix is not applied.</summary>
	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}

		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
		}
	}
}
