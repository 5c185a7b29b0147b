// Stand-in for Unity (UnityEngine): Time, Application, Screen, Cursor, Debug, attributes, Resources and assets
// (TextAsset from the data folder; everything else a blank placeholder), PlayerPrefs, WWW, AssetBundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static float mDelta, mUnscaledDelta, mTime, mUnscaled, mSinceLoad; internal static int mFrame; internal static bool mInFixed;
		static float mFixed = 1f / 60f;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime => mInFixed ? mFixed : mDelta;
		public static float unscaledDeltaTime => mUnscaledDelta;
		public static float smoothDeltaTime => mDelta;
		public static float fixedDeltaTime { get { return mFixed; } set { mFixed = value; } }
		public static float fixedUnscaledDeltaTime => mFixed;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static float time => mTime;
		public static float fixedTime => mTime;
		public static float unscaledTime => mUnscaled;
		public static float realtimeSinceStartup => mUnscaled;
		public static float timeSinceLevelLoad => mSinceLoad;
		public static int frameCount => mFrame;
		public static int captureFramerate { get; set; }
		internal static void ResetAll() { mDelta = mUnscaledDelta = mTime = mUnscaled = mSinceLoad = 0; mFrame = 0; timeScale = 1f; mFixed = EngineLoop.FrameStep; }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, PS4 = 25, XboxOne = 27, Switch = 32 }
	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }
	public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
	public enum CursorLockMode { None, Locked, Confined }
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		static string mPersistent = Path.Combine(Path.GetTempPath(), "game_persistent");
		public static string persistentDataPath { get { Directory.CreateDirectory(mPersistent); return mPersistent; } set { mPersistent = value; } }
		public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		public static string dataPath { get; set; } = AppContext.BaseDirectory;
		public static string temporaryCachePath => Path.GetTempPath();
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
		public static bool isEditor => false;
		public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
		public static bool isConsolePlatform => platform == RuntimePlatform.PS4 || platform == RuntimePlatform.XboxOne || platform == RuntimePlatform.Switch;
		public static bool isPlaying => true;
		public static bool isFocused => true;
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static string version { get; set; } = "1.0";
		public static string productName { get; set; } = "Game";
		public static string companyName { get; set; } = "";
		public static string identifier { get; set; } = "";
		public static string unityVersion => "2019.4";
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static void Quit() => EngineLoop.QuitRequested = true;
		public static void Quit(int code) => Quit();
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public struct Resolution { public int width, height, refreshRate; public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz"; }

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
		public static float dpi { get; set; } = 96f;
		public static bool fullScreen { get; set; }
		public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.Windowed;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Landscape;
		public static int sleepTimeout { get; set; }
		public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
		public static Resolution[] resolutions => new[] { currentResolution };
		public static Rect safeArea => new Rect(0, 0, width, height);
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		public static void SetResolution(int w, int h, bool full, int refresh) => SetResolution(w, h, full);
		public static void SetResolution(int w, int h, FullScreenMode m) { SetResolution(w, h, m != FullScreenMode.Windowed); fullScreenMode = m; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
		public static CursorLockMode lockState { get; set; }
		public static void SetCursor(Texture2D t, Vector2 hot, CursorMode m) { }
	}
	public enum CursorMode { Auto, ForceSoftware }

	public static class Debug
	{
		public static bool isDebugBuild => false;
		public static void Log(object m) => Console.WriteLine(m);
		public static void Log(object m, Object ctx) => Log(m);
		public static void LogFormat(string f, params object[] a) => Log(string.Format(f, a));
		public static void LogWarning(object m) => Console.WriteLine("Warning: " + m);
		public static void LogWarning(object m, Object ctx) => LogWarning(m);
		public static void LogWarningFormat(string f, params object[] a) => LogWarning(string.Format(f, a));
		public static void LogError(object m) { EngineLoop.ErrorLog.Add("" + m); Console.Error.WriteLine("Error: " + m); }
		public static void LogError(object m, Object ctx) => LogError(m);
		public static void LogErrorFormat(string f, params object[] a) => LogError(string.Format(f, a));
		public static void LogException(Exception e) { EngineLoop.ErrorLog.Add(e.ToString()); Console.Error.WriteLine(e); }
		public static void LogException(Exception e, Object ctx) => LogException(e);
		public static void Assert(bool c) { if (!c) LogError("Assertion failed"); }
		public static void Assert(bool c, object m) { if (!c) LogError("Assertion failed: " + m); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c, float d = 0f) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c, float t = 0f) { }
		public static void Break() { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Struct)] public sealed class SerializeReference : Attribute { }
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)] public abstract class PropertyAttribute : Attribute { public int order { get; set; } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string h) { header = h; } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : PropertyAttribute { public readonly string tooltip; public TooltipAttribute(string t) { tooltip = t; } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : PropertyAttribute { public readonly float height; public SpaceAttribute() { height = 8; } public SpaceAttribute(float h) { height = h; } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MinAttribute : Attribute { public readonly float min; public MinAttribute(float m) { min = m; } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int min, int max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { public MultilineAttribute() { } public MultilineAttribute(int l) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class ColorUsageAttribute : Attribute { public ColorUsageAttribute(bool a) { } public ColorUsageAttribute(bool a, bool h) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class SelectionBaseAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } public AddComponentMenu(string m, int o) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } public int order { get; set; } }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string n) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class ContextMenuItemAttribute : Attribute { public ContextMenuItemAttribute(string n, string f) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class HelpURLAttribute : Attribute { public HelpURLAttribute(string u) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string n) { } }
	public enum RuntimeInitializeLoadType { AfterSceneLoad, BeforeSceneLoad }
	[AttributeUsage(AttributeTargets.Method)] public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute { public RuntimeInitializeOnLoadMethodAttribute() { } public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType t) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type t) { m_Type0 = t; }
		public RequireComponent(Type t, Type t1) { m_Type0 = t; m_Type1 = t1; }
		public RequireComponent(Type t, Type t1, Type t2) { m_Type0 = t; m_Type1 = t1; m_Type2 = t2; }
	}
	namespace Serialization { [AttributeUsage(AttributeTargets.Field)] public sealed class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string n) { } } }

	// ---- assets ----
	public class TextAsset : Object
	{
		readonly byte[] mBytes;
		public TextAsset() : this("") { }
		public TextAsset(string text) { mBytes = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }
		internal TextAsset(byte[] b, string name) { mBytes = b; this.name = name; }
		public byte[] bytes => mBytes;
		public string text
		{
			get
			{
				int off = mBytes.Length >= 3 && mBytes[0] == 0xEF && mBytes[1] == 0xBB && mBytes[2] == 0xBF ? 3 : 0;
				return System.Text.Encoding.UTF8.GetString(mBytes, off, mBytes.Length - off);
			}
		}
		public long dataSize => mBytes.Length;
		public override string ToString() => text;
	}
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14 }
	public class Texture : Object
	{
		internal int mWidth = 4, mHeight = 4;
		public virtual int width { get { return mWidth; } set { mWidth = value; } }
		public virtual int height { get { return mHeight; } set { mHeight = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; }
		public Vector2 texelSize => new Vector2(1f / width, 1f / height);
	}
	// Pixel store with real arrays; nothing is drawn. Pixel (0,0) is bottom-left, rows go up.
	public class Texture2D : Texture
	{
		Color32[] mPixels;
		public TextureFormat format { get; private set; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) { mWidth = Math.Max(1, width); mHeight = Math.Max(1, height); this.format = format; mPixels = new Color32[mWidth * mHeight]; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) : this(width, height, format, mipChain) { }
		internal Texture2D() : this(4, 4) { }
		public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); var c = new Color32(255, 255, 255, 255); for (int i = 0; i < t.mPixels.Length; i++) t.mPixels[i] = c; return t; } }
		public static Texture2D blackTexture { get { var t = new Texture2D(4, 4); var c = new Color32(0, 0, 0, 255); for (int i = 0; i < t.mPixels.Length; i++) t.mPixels[i] = c; return t; } }
		bool In(int x, int y) => x >= 0 && y >= 0 && x < mWidth && y < mHeight;
		public void SetPixel(int x, int y, Color c) { if (In(x, y)) mPixels[y * mWidth + x] = c; }
		public Color GetPixel(int x, int y) => In(x, y) ? (Color)mPixels[y * mWidth + x] : new Color(0, 0, 0, 0);
		public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * mWidth), (int)(v * mHeight));
		public Color[] GetPixels() => GetPixels(0, 0, mWidth, mHeight);
		public Color[] GetPixels(int x, int y, int w, int h) { var r = new Color[w * h]; for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j); return r; }
		public Color32[] GetPixels32() => (Color32[])mPixels.Clone();
		public void SetPixels(Color[] c) => SetPixels(0, 0, mWidth, mHeight, c);
		public void SetPixels(int x, int y, int w, int h, Color[] c) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) if (j * w + i < c.Length) SetPixel(x + i, y + j, c[j * w + i]); }
		public void SetPixels32(Color32[] c) => SetPixels32(0, 0, mWidth, mHeight, c);
		public void SetPixels32(int x, int y, int w, int h, Color32[] c) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) if (In(x + i, y + j) && j * w + i < c.Length) mPixels[(y + j) * mWidth + x + i] = c[j * w + i]; }
		public void Apply() { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
		public bool Resize(int w, int h) { mWidth = w; mHeight = h; mPixels = new Color32[w * h]; return true; }
		public bool Reinitialize(int w, int h) => Resize(w, h);
		public bool LoadImage(byte[] data) => data != null && data.Length > 0;
		public byte[] GetRawTextureData() { var b = new byte[mPixels.Length * 4]; for (int i = 0; i < mPixels.Length; i++) { b[i * 4] = mPixels[i].r; b[i * 4 + 1] = mPixels[i].g; b[i * 4 + 2] = mPixels[i].b; b[i * 4 + 3] = mPixels[i].a; } return b; }
		// No image encoder: a PNG signature followed by the raw RGBA bytes.
		public byte[] EncodeToPNG() => new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }.Concat(GetRawTextureData()).ToArray();
		public byte[] EncodeToJPG() => EncodeToPNG();
		internal override Object CloneAsset() { var t = (Texture2D)base.CloneAsset(); t.mPixels = (Color32[])mPixels.Clone(); return t; }
	}
	public class RenderTexture : Texture { public RenderTexture(int w, int h, int d) { mWidth = w; mHeight = h; } public static RenderTexture active { get; set; } public bool Create() => true; public void Release() { } }
	public enum SpriteMeshType { FullRect, Tight }
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Rect textureRect => rect;
		public Vector2 textureRectOffset => Vector2.zero;
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;
		public Vector4 border { get; private set; }
		public bool packed => false;
		public Bounds bounds => new Bounds(new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0), new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0.2f));
		internal Sprite() : this(new Texture2D(32, 32), new Rect(0, 0, 32, 32), new Vector2(16, 16), 100f) { }
		Sprite(Texture2D t, Rect r, Vector2 pivotPx, float ppu) { texture = t; rect = r; pivot = pivotPx; pixelsPerUnit = ppu; }
		internal static Sprite Blank(string name) => new Sprite { name = name ?? "" };
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) => Create(t, r, pivot, 100f);
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float ppu, uint extrude = 0, SpriteMeshType m = SpriteMeshType.Tight, Vector4 border = default(Vector4))
			=> new Sprite(t, r, new Vector2(pivot.x * r.width, pivot.y * r.height), ppu) { border = border };
	}
	public class Material : Object
	{
		public Material() { }
		public Material(Material m) { if (m != null) { color = m.color; shader = m.shader; } }
		public Material(Shader s) { shader = s; }
		public Color color { get; set; } = Color.white;
		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
		readonly Dictionary<string, object> mProps = new Dictionary<string, object>();
		public void SetFloat(string n, float v) => mProps[n] = v;
		public float GetFloat(string n) => mProps.TryGetValue(n, out var v) && v is float f ? f : 0f;
		public void SetInt(string n, int v) => mProps[n] = v;
		public int GetInt(string n) => mProps.TryGetValue(n, out var v) && v is int i ? i : 0;
		public void SetColor(string n, Color v) => mProps[n] = v;
		public Color GetColor(string n) => mProps.TryGetValue(n, out var v) && v is Color c ? c : Color.white;
		public void SetVector(string n, Vector4 v) => mProps[n] = v;
		public void SetTexture(string n, Texture t) => mProps[n] = t;
		public bool HasProperty(string n) => true;
		public void EnableKeyword(string k) { }
		public void DisableKeyword(string k) { }
	}
	public class Shader : Object { public static Shader Find(string n) => new Shader { name = n }; public static int PropertyToID(string n) => n.GetHashCode(); }
	public class Font : Object { public Font() { } public Font(string n) { name = n; } }
	public class Mesh : Object { public Vector3[] vertices { get; set; } = new Vector3[0]; public int[] triangles { get; set; } = new int[0]; public Vector2[] uv { get; set; } = new Vector2[0]; public Color[] colors { get; set; } = new Color[0]; public void Clear() { } public void RecalculateBounds() { } }
	public class AudioClip : Object
	{
		public float length { get; set; } = 1f;
		public int samples => (int)(length * frequency);
		public int channels => 1;
		public int frequency => 44100;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name, length = (float)lengthSamples / frequency };
	}

	public class ResourceRequest : AsyncOperation { internal Object mAsset; public Object asset => mAsset; }

	public static class Resources
	{
		internal static readonly Dictionary<(string, Type), Object> mCache = new Dictionary<(string, Type), Object>();
		static string FindFile(string path)
		{
			string b = Path.Combine(EngineLoop.DataFolder, path.Replace('\\', '/'));
			if (File.Exists(b)) return b;
			string dir = Path.GetDirectoryName(b), n = Path.GetFileName(b);
			if (!Directory.Exists(dir)) return null;
			return Directory.GetFiles(dir, n + ".*").Where(f => Path.GetFileNameWithoutExtension(f) == n && !f.EndsWith(".meta")).OrderBy(f => f).FirstOrDefault();
		}
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		// A TextAsset comes from the data folder (null when the file is not there); anything else is a blank placeholder.
		public static Object Load(string path, Type t)
		{
			if (path == null) return null;
			if (mCache.TryGetValue((path, t), out var o) && Object.Alive(o)) return o;
			string file = (t == typeof(Object) || typeof(TextAsset).IsAssignableFrom(t)) ? FindFile(path) : null;
			if (file != null) o = new TextAsset(File.ReadAllBytes(file), Path.GetFileNameWithoutExtension(file));
			else if (typeof(TextAsset).IsAssignableFrom(t)) return null;
			else o = Placeholder(t, Path.GetFileName(path));
			if (o != null) mCache[(path, t)] = o;
			return o;
		}
		internal static Object Placeholder(Type t, string name)
		{
			if (t == typeof(Object) || t == typeof(GameObject)) return EngineLoop.NewPlaceholder(name);
			if (typeof(Component).IsAssignableFrom(t)) return EngineLoop.NewPlaceholder(name).GetComponent(t);
			return EngineLoop.PlaceholderFor(t, name, null);
		}
		public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();
		public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
		public static Object[] LoadAll(string path, Type t)
		{
			if (!(t == typeof(Object) || typeof(TextAsset).IsAssignableFrom(t))) return (Object[])Array.CreateInstance(t, 0);
			string dir = Path.Combine(EngineLoop.DataFolder, path);
			if (!Directory.Exists(dir)) return (Object[])Array.CreateInstance(t, 0);
			var l = Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal).Select(f => (Object)new TextAsset(File.ReadAllBytes(f), Path.GetFileNameWithoutExtension(f))).ToArray();
			var r = (Object[])Array.CreateInstance(t, l.Length); Array.Copy(l, r, l.Length); return r;
		}
		public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
		public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
		public static ResourceRequest LoadAsync(string path, Type t) { var r = new ResourceRequest { mAsset = Load(path, t) }; r.Finish(); return r; }
		public static void UnloadAsset(Object o) { }
		public static AsyncOperation UnloadUnusedAssets() { var a = new AsyncOperation(); a.Finish(); return a; }
	}

	// Asset bundles are not shipped: a bundle loads as an empty stand-in whose assets are blank placeholders.
	public class AssetBundle : Object
	{
		public static AssetBundle LoadFromFile(string path) => new AssetBundle { name = Path.GetFileName(path) };
		public static AssetBundleCreateRequest LoadFromFileAsync(string path) { var r = new AssetBundleCreateRequest { mBundle = LoadFromFile(path) }; r.Finish(); return r; }
		public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
		public Object LoadAsset(string name) => LoadAsset(name, typeof(GameObject));
		public Object LoadAsset(string name, Type t) => Resources.Placeholder(t, name);
		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { var r = new AssetBundleRequest { mAsset = LoadAsset<T>(name) }; r.Finish(); return r; }
		public T[] LoadAllAssets<T>() where T : Object => new T[0];
		public string[] GetAllAssetNames() => new string[0];
		public bool Contains(string name) => false;
		public void Unload(bool unloadAllLoadedObjects) { mDestroyed = true; }
		public static void UnloadAllAssetBundles(bool b) { }
	}
	public class AssetBundleCreateRequest : AsyncOperation { internal AssetBundle mBundle; public AssetBundle assetBundle => mBundle; }
	public class AssetBundleRequest : AsyncOperation { internal Object mAsset; public Object asset => mAsset; }

	// Kept in memory for the run (the host may point persistence elsewhere); DeleteAll clears it.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> mData = new Dictionary<string, object>();
		public static void SetInt(string k, int v) => mData[k] = v;
		public static void SetFloat(string k, float v) => mData[k] = v;
		public static void SetString(string k, string v) => mData[k] = v;
		public static int GetInt(string k, int d = 0) => mData.TryGetValue(k, out var v) && v is int i ? i : d;
		public static float GetFloat(string k, float d = 0f) => mData.TryGetValue(k, out var v) && v is float f ? f : d;
		public static string GetString(string k, string d = "") => mData.TryGetValue(k, out var v) && v is string s ? s : d;
		public static bool HasKey(string k) => mData.ContainsKey(k);
		public static void DeleteKey(string k) => mData.Remove(k);
		public static void DeleteAll() => mData.Clear();
		public static void Save() { }
	}

	// Reads local files ("file://" URLs); network addresses are not fetched and give an error.
	public class WWW : IDisposable
	{
		public string url { get; }
		public byte[] bytes { get; } = new byte[0];
		public string error { get; }
		public bool isDone => true;
		public float progress => 1f;
		public WWW(string url)
		{
			this.url = url;
			string p = url.StartsWith("file://") ? url.Substring(7) : null;
			if (p != null && p.StartsWith("/") && p.Length > 2 && p[2] == ':') p = p.Substring(1);
			if (p != null && File.Exists(p)) bytes = File.ReadAllBytes(p); else error = p == null ? "network access not available" : "file not found: " + p;
		}
		public string text => System.Text.Encoding.UTF8.GetString(bytes);
		public Texture2D texture => new Texture2D(4, 4);
		public void Dispose() { }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => "device";
		public static string deviceModel => "PC";
		public static string deviceName => "PC";
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static int systemMemorySize => 8192;
		public static int graphicsMemorySize => 1024;
		public static int processorCount => Environment.ProcessorCount;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
		public static int antiAliasing { get; set; }
		public static int GetQualityLevel() => 0;
		public static void SetQualityLevel(int l) { }
	}
}
