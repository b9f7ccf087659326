// Stands in for UnityEngine's cameras, audio, animation, textures, colliders, physics and immediate GUI: inert, keeping what is set.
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

        /// <summary>
        /// This returns an empty ray, and ScreenToWorldPoint below returns its input unchanged,
        /// whereas Unity projects both through the camera.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray();
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public float volume = 1f;

        public void Play()
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public AnimationClip clip = new AnimationClip();
        public WrapMode wrapMode;
        public float speed = 1f;

        public float length
        {
            get { return clip.length; }
        }
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>
        /// Any name gets a new state, which is then kept, whereas Unity gives null for a clip the
        /// component does not have.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s))
                {
                    s = new AnimationState();
                    states[name] = s;
                }
                return s;
            }
        }

        /// <summary>
        /// isPlaying and IsPlaying are always false and Play returns true without playing, unlike
        /// Unity, which tracks playback.
        /// </summary>
        public bool isPlaying
        {
            get { return false; }
        }

        public bool IsPlaying(string name)
        {
            return false;
        }

        public bool Play(string animation)
        {
            return true;
        }

        public void Stop(string name)
        {
        }
    }

    public class Texture : Object
    {
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
    }

    public sealed class Physics
    {
        // the collider under the host's touch, if any
        public static Collider touched;

        /// <summary>
        /// The ray is ignored and the hit is whatever touched holds, whereas Unity casts the ray
        /// into the scene.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            hitInfo.collider = touched;
            return touched != null;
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
