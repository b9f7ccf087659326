// Stands in for UnityEngine's cameras, audio, animation, textures, colliders, physics and immediate GUI: inert, keeping what is set.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;
        public RenderTexture targetTexture;

        // the first enabled camera on an active object tagged MainCamera
        public static Camera main
        {
            get
            {
                foreach (GameObject go in SceneState.objects.ToArray())
                {
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }

        public static Camera mainCamera
        {
            get { return main; }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, position.y, 0f), Vector3.forward);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public float volume = 1f;

        public bool isPlaying
        {
            get { return false; }
        }

        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip = new AnimationClip();
        public float speed = 1f;
        public float time;
        public WrapMode wrapMode;

        public float length
        {
            get { return clip.length; }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public WrapMode wrapMode;

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s))
                {
                    s = new AnimationState();
                    s.name = name;
                    s.clip.name = name;
                    states[name] = s;
                }
                return s;
            }
        }

        public bool isPlaying
        {
            get { return false; }
        }

        public bool IsPlaying(string name)
        {
            return false;
        }

        public bool Play()
        {
            return true;
        }

        public bool Play(string animation)
        {
            return true;
        }

        public void Stop()
        {
        }

        public void Stop(string name)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return new List<AnimationState>(states.Values).GetEnumerator();
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class RenderTexture : Texture
    {
        public int depth;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public sealed class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public sealed class GUIStyle
    {
        public int fontSize;
    }

    public sealed class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUI
    {
        private static readonly GUISkin defaultSkin = new GUISkin();

        public static Color color = Color.white;

        public static GUISkin skin
        {
            get { return defaultSkin; }
        }

        public static void Label(Rect position, string text)
        {
        }

        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }
}
