// Stand-in for the Unity engine: art assets and engine components that hold plain state (audio, camera, renderers,
// colliders, bodies, joints, particles, lights) and WWWForm.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    // ---- assets -------------------------------------------------------------------------------------------
    public class Texture : Object
    {
        /// <summary>
        /// Assets and components keep only their fields and a few derived values, such as pixel
        /// arrays, property dictionaries, start times checked against the clock and a flat camera
        /// projection. Nothing is drawn, played, simulated or encoded.
        /// </summary>
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }

    public class Texture2D : Texture
    {
        Color[] m_Pixels;
        public TextureFormat format { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            this.format = format;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }

        internal Texture2D() : this(2, 2) { }

        public static Texture2D whiteTexture { get { Texture2D t = new Texture2D(4, 4); for (int i = 0; i < t.m_Pixels.Length; i++) t.m_Pixels[i] = Color.white; return t; } }
        public static Texture2D blackTexture { get { return new Texture2D(4, 4); } }

        /// <summary>
        /// Out-of-range coordinates are always clamped to the edge, ignoring wrapMode, whereas
        /// Unity clamps or repeats according to the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return m_Pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) m_Pixels[y * width + x] = c; }
        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }
        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        /// <summary>
        /// Both encoders return an empty array here; Unity returns the encoded image bytes.
        /// </summary>
        public byte[] EncodeToPNG() { return new byte[0]; }
        public byte[] EncodeToJPG() { return new byte[0]; }
        /// <summary>
        /// Accepts any non-empty data without decoding it or changing size and pixels, unlike
        /// Unity, which decodes the image and resizes the texture.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public bool Resize(int w, int h) { width = w; height = h; m_Pixels = new Color[w * h]; return true; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader bearing the name, never null, unlike Unity, which returns
        /// null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
            mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset;
            mainTextureScale = source.mainTextureScale;
            foreach (KeyValuePair<string, object> kv in source.m_Props) m_Props[kv.Key] = kv.Value;
        }
        internal Material() { color = Color.white; mainTextureScale = Vector2.one; }

        public Shader shader { get; set; }
        public Color color { get; set; }
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; }
        public int renderQueue { get; set; }

        public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; else m_Props[propertyName + "#offset"] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { if (propertyName == "_MainTex") return mainTextureOffset; object v; return m_Props.TryGetValue(propertyName + "#offset", out v) ? (Vector2)v : Vector2.zero; }
        public void SetTextureScale(string propertyName, Vector2 scale) { if (propertyName == "_MainTex") mainTextureScale = scale; else m_Props[propertyName + "#scale"] = scale; }
        public void SetColor(string propertyName, Color c) { if (propertyName == "_Color") color = c; else m_Props[propertyName] = c; }
        public Color GetColor(string propertyName) { if (propertyName == "_Color") return color; object v; return m_Props.TryGetValue(propertyName, out v) ? (Color)v : Color.clear; }
        public void SetFloat(string propertyName, float value) { m_Props[propertyName] = value; }
        public float GetFloat(string propertyName) { object v; return m_Props.TryGetValue(propertyName, out v) ? (float)v : 0f; }
        public void SetTexture(string propertyName, Texture t) { if (propertyName == "_MainTex") mainTexture = t; else m_Props[propertyName] = t; }
        public Texture GetTexture(string propertyName) { if (propertyName == "_MainTex") return mainTexture; object v; return m_Props.TryGetValue(propertyName, out v) ? v as Texture : null; }
        /// <summary>
        /// _MainTex and _Color always count as present, whatever the shader, and other names only
        /// once set; Unity answers from the shader's properties.
        /// </summary>
        public bool HasProperty(string propertyName) { return propertyName == "_MainTex" || propertyName == "_Color" || m_Props.ContainsKey(propertyName); }
    }

    public class Sprite : Object
    {
        public Rect rect { get; internal set; }
        public Texture2D texture { get; internal set; }
        public Bounds bounds { get; internal set; }
        /// <summary>
        /// The pivot is ignored and bounds stay default, whereas Unity computes the sprite's bounds
        /// from its rect and pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            return s;
        }
    }

    public class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public int fontSize { get; set; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public Vector2[] uv { get; set; }
        public Color[] colors { get; set; }
        public int[] triangles { get; set; }
        public Bounds bounds { get; set; }
        public void Clear() { vertices = null; uv = null; colors = null; triangles = null; }
        /// <summary>
        /// Does nothing, so bounds keep whatever was last assigned instead of being computed from
        /// the vertices as in Unity.
        /// </summary>
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int channels { get; internal set; }
        public int frequency { get; internal set; }
        public bool isReadyToPlay { get { return true; } }
        public AudioClip() { length = 1f; channels = 2; frequency = 44100; samples = 44100; }
    }

    // ---- components ---------------------------------------------------------------------------------------
    /// <summary>Playing state only: a clip "plays" from Play until Stop (a non-looping clip stops after its length).</summary>
    public sealed class AudioSource : Behaviour, IEngineLifecycle
    {
        float m_StartedAt = -1f;
        bool m_Paused;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public int priority { get; set; } = 128;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        /// <summary>Every clip given to PlayOneShot, in order.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public float time
        {
            get { return isPlaying ? Time.unscaledTime - m_StartedAt : 0f; }
            set { if (isPlaying) m_StartedAt = Time.unscaledTime - value; }
        }

        public bool isPlaying
        {
            get
            {
                if (m_StartedAt < 0f || m_Paused) return false;
                if (!loop && clip != null && Time.unscaledTime - m_StartedAt > clip.length) { m_StartedAt = -1f; return false; }
                return true;
            }
        }

        public void Play() { m_StartedAt = Time.unscaledTime; m_Paused = false; }
        /// <summary>
        /// The delay is ignored and playback starts at once, unlike Unity, which waits before
        /// starting.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { m_StartedAt = -1f; m_Paused = false; }
        public void Pause() { if (m_StartedAt >= 0f) m_Paused = true; }
        public void UnPause() { m_Paused = false; }
        public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }

        void IEngineLifecycle.OnEngineMessage(string name)
        {
            if (name == "OnEnable" && playOnAwake && clip != null && m_StartedAt < 0f) Play();
            else if (name == "OnDisable") Stop();
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    /// <summary>A camera looking down +z; ScreenToWorldPoint maps the screen onto its view (orthographic or not, simply).</summary>
    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_Cameras = new List<Camera>();

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Texture targetTexture { get; set; }
        public bool useOcclusionCulling { get; set; }
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }

        public Camera() { s_Cameras.Add(this); }

        /// <summary>The first enabled camera tagged MainCamera on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in s_Cameras.ToArray())
                    if (c && c.isActiveAndEnabled && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        /// <summary>
        /// Returns the main camera, unlike Unity, where current is the camera rendering at that
        /// moment.
        /// </summary>
        public static Camera current { get { return main; } }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> r = new List<Camera>();
                foreach (Camera c in s_Cameras) if (c && c.isActiveAndEnabled) r.Add(c);
                return r.ToArray();
            }
        }

        public static int allCamerasCount { get { return allCameras.Length; } }

        float HalfHeightAt(float distance)
        {
            return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 v = ScreenToViewportPoint(p);
            float hh = HalfHeightAt(p.z), hw = hh * aspect;
            Vector3 pos = transform.position;
            return new Vector3(pos.x + (v.x * 2f - 1f) * hw, pos.y + (v.y * 2f - 1f) * hh, pos.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 pos = transform.position;
            float dist = p.z - pos.z, hh = HalfHeightAt(dist), hw = hh * aspect;
            float vx = hw == 0f ? 0.5f : ((p.x - pos.x) / hw + 1f) * 0.5f, vy = hh == 0f ? 0.5f : ((p.y - pos.y) / hh + 1f) * 0.5f;
            return ViewportToScreenPoint(new Vector3(vx, vy, dist));
        }

        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return new Vector3(r.width == 0f ? 0f : (p.x - r.x) / r.width, r.height == 0f ? 0f : (p.y - r.y) / r.height, p.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(ViewportToScreenPoint(p)); }
        public Vector3 WorldToViewportPoint(Vector3 p) { return ScreenToViewportPoint(WorldToScreenPoint(p)); }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
            return new Ray(o, Vector3.forward);
        }

        public void Render() { }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public class Renderer : Component
    {
        Material m_Material;
        Material[] m_Materials;
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isVisible { get { return m_Enabled && gameObject.activeInHierarchy; } }
        public Material sharedMaterial { get { return m_Material; } set { m_Material = value; } }
        public Material material
        {
            // Unity copies the shared material on first access; here the shared material itself is
            // returned, and a blank one is made only when none is set.
            get { if (m_Material == null) m_Material = new Material(); return m_Material; }
            set { m_Material = value; }
        }
        public Material[] materials
        {
            get { return m_Materials ?? (m_Materials = new Material[] { material }); }
            set { m_Materials = value; if (value != null && value.Length > 0) m_Material = value[0]; }
        }
        /// <summary>
        /// Reads and writes the same array as materials, whereas in Unity materials gives
        /// per-renderer copies and this the shared assets.
        /// </summary>
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        /// <summary>
        /// Always a unit box at the transform's position, not the world bounds of the rendered
        /// geometry as in Unity.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }
    }

    public sealed class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
    }

    public class Collider : Component
    {
        bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get; set; }
        /// <summary>
        /// Looks only on this object, while Unity also finds a body on a parent the collider
        /// belongs to.
        /// </summary>
        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public sealed class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

    /// <summary>Plain state: forces are added to the velocity, which nothing integrates.</summary>
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public bool IsSleeping() { return velocity == Vector3.zero && angularVelocity == Vector3.zero; }
        public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
        public void WakeUp() { }
        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        /// <summary>
        /// Force acts like Impulse and Acceleration like VelocityChange, all at once; Unity scales
        /// Force and Acceleration by the fixed time step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? force : force / mass; }
        public void AddTorque(Vector3 torque) { angularVelocity += torque / mass; }
        public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? torque : torque / mass; }
        public void MovePosition(Vector3 p) { position = p; }
        public void MoveRotation(Quaternion r) { rotation = r; }
    }

    public class Joint : Component
    {
        public Rigidbody connectedBody { get; set; }
        public float breakForce { get; set; } = float.PositiveInfinity;
        public float breakTorque { get; set; } = float.PositiveInfinity;
        public Vector3 anchor { get; set; }
        public Vector3 axis { get; set; } = Vector3.right;
        public bool enableCollision { get; set; }
    }

    public sealed class FixedJoint : Joint { }

    public sealed class HingeJoint : Joint { }

    /// <summary>Playing state only; a non-looping system stops after its duration.</summary>
    public sealed class ParticleSystem : Component, IEngineLifecycle
    {
        float m_StartedAt = -1f;
        bool m_Paused;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public float playbackSpeed { get; set; } = 1f;
        public float emissionRate { get; set; } = 10f;
        public bool enableEmission { get; set; } = true;
        public int particleCount { get { return isPlaying ? 1 : 0; } }
        public float time { get { return isPlaying ? Time.time - m_StartedAt : 0f; } }

        public bool isPlaying
        {
            get
            {
                if (m_StartedAt < 0f || m_Paused) return false;
                if (!loop && Time.time - m_StartedAt > duration + startDelay) { m_StartedAt = -1f; return false; }
                return true;
            }
        }

        public bool isStopped { get { return !isPlaying && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            if (!isPlaying) m_StartedAt = Time.time;
            m_Paused = false;
            if (withChildren) foreach (ParticleSystem p in ChildSystems()) p.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_StartedAt = -1f;
            m_Paused = false;
            if (withChildren) foreach (ParticleSystem p in ChildSystems()) p.Stop(false);
        }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren)
        {
            if (m_StartedAt >= 0f) m_Paused = true;
            if (withChildren) foreach (ParticleSystem p in ChildSystems()) p.Pause(false);
        }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
        /// <summary>
        /// Checks only this system's playing state and ignores children, unlike Unity, which also
        /// counts live particles and child systems.
        /// </summary>
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }

        IEnumerable<ParticleSystem> ChildSystems()
        {
            foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true))
                if (p != this) yield return p;
        }

        void IEngineLifecycle.OnEngineMessage(string name)
        {
            if (name == "OnEnable" && playOnAwake && m_StartedAt < 0f) m_StartedAt = Time.time;
            else if (name == "OnDisable") { m_StartedAt = -1f; m_Paused = false; }
        }
    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Directional;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
    }

    public sealed class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool playAutomatically { get; set; } = true;
        public bool Play() { isPlaying = true; return true; }
        /// <summary>
        /// The clip name is ignored: any Play marks the whole component as playing, and IsPlaying
        /// answers the same for every name.
        /// </summary>
        public bool Play(string name) { isPlaying = true; return true; }
        public void Stop() { isPlaying = false; }
        public void Stop(string name) { isPlaying = false; }
        public bool IsPlaying(string name) { return isPlaying; }
    }

    /// <summary>Plain form fields, in the order added.</summary>
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, object>> m_Fields = new List<KeyValuePair<string, object>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, object>(fieldName, value)); }
        public void AddField(string fieldName, string value, Encoding e) { AddField(fieldName, value); }
        public void AddField(string fieldName, int i) { m_Fields.Add(new KeyValuePair<string, object>(fieldName, i.ToString())); }
        public void AddBinaryData(string fieldName, byte[] contents) { m_Fields.Add(new KeyValuePair<string, object>(fieldName, contents)); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }

        /// <summary>The fields as added (value: string or byte[]).</summary>
        public IList<KeyValuePair<string, object>> fields { get { return m_Fields.AsReadOnly(); } }

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        /// <summary>
        /// Binary fields become Base64 text in a URL-encoded body, whereas Unity switches to
        /// multipart form data when binary data is added.
        /// </summary>
        public byte[] data
        {
            get
            {
                StringBuilder b = new StringBuilder();
                foreach (KeyValuePair<string, object> kv in m_Fields)
                {
                    if (b.Length > 0) b.Append('&');
                    string v = kv.Value as string ?? Convert.ToBase64String((byte[])kv.Value);
                    b.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(v));
                }
                return Encoding.UTF8.GetBytes(b.ToString());
            }
        }
    }
}
