// Stand-in for Unity (UnityEngine.SceneManagement, .Events, .U2D, .Rendering, .Tilemaps, .Assertions, .Networking, .TextCore):
// scene loading goes to the builders host/ registers with EngineLoop; the rest are plain holders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }
	public struct Scene
	{
		internal string mName;
		public bool IsValid() => mName != null;
		public static bool operator ==(Scene a, Scene b) => a.mName == b.mName;
		public static bool operator !=(Scene a, Scene b) => a.mName != b.mName;
		public override bool Equals(object o) => o is Scene s && s == this;
		public override int GetHashCode() => (mName ?? "").GetHashCode();
	}
	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;
		public static event Action<Scene, Scene> activeSceneChanged;
		public static Scene GetActiveScene() => new Scene { mName = EngineLoop.mActiveScene };
		// Loads at the end of the current frame (at once when called outside a frame), like Unity.
		public static void LoadScene(string name) => LoadScene(name, LoadSceneMode.Single);
		public static void LoadScene(string name, LoadSceneMode mode) => EngineLoop.RequestScene(name, null);
		internal static void RaiseLoaded(Scene old, Scene now)
		{
			if (old.IsValid() && old.mName != "") sceneUnloaded?.Invoke(old);
			activeSceneChanged?.Invoke(old, now);
			sceneLoaded?.Invoke(now, LoadSceneMode.Single);
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.U2D
{
	// Sprite atlases are not shipped: GetSprite gives a blank sprite of the asked name (the same one on each ask), frame 0 of a numbered set only.
	public class SpriteAtlas : Object
	{
		readonly Dictionary<string, Sprite> mSprites = new Dictionary<string, Sprite>();
		// Numbered frames (name_0, name_00, name_001...) probed until one is missing: the blank art has frame 0 only.
		public Sprite GetSprite(string n) { if (n == null) return null; int u = n.LastIndexOf('_'); if (u >= 0 && u < n.Length - 1 && n.Substring(u + 1).All(char.IsDigit) && n.Substring(u + 1).Any(c => c != '0')) return null; if (!mSprites.TryGetValue(n, out var s) || !Alive(s)) mSprites[n] = s = Sprite.Blank(n); return s; }
	}
	public class PixelPerfectCamera : MonoBehaviour
	{
		public float extraOrthoZoom { get; set; }
	}
}

namespace UnityEngine.Rendering
{
	public class SortingGroup : Behaviour
	{
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
	}
}

namespace UnityEngine.Tilemaps
{
	public class TilemapRenderer : Renderer { }
}

namespace UnityEngine.Assertions
{
	namespace Must { public static class MustExtensions { } }
}

namespace UnityEngine.Networking
{
	public class DownloadHandler { }
}

namespace UnityEngine.TextCore.LowLevel { public enum GlyphRenderMode { } }
