// Stand-in for the Unity engine (not Unity itself): the components that the game's scripts use.
// Nothing is drawn or heard; each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public float pixelsPerUnit = 100f;
    }

    public class Texture2D : Object
    {
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public int width { get; }
        public int height { get; }

        public Color GetPixel(int x, int y) => pixels[y * width + x];

        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;

        // Unity uploads the pixels to the graphics card here; there is none to upload to.
        public void Apply() { }
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        float startTime;

        public bool isPlaying => playing && (loop || Time.time - startTime < clip.length);

        public void Play()
        {
            playing = clip != null;
            startTime = Time.time;
        }

        public void Stop() => playing = false;
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class ParticleSystem : Component
    {
        public bool loop = true;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class WWW
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task download;

        public WWW(string url)
        {
            download = Task.Run(async () =>
            {
                try
                {
                    text = url.StartsWith("file://") ? File.ReadAllText(new Uri(url).LocalPath) : await http.GetStringAsync(url);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            });
        }

        public bool isDone => download.IsCompleted;
        public string text { get; private set; } = "";
        public string error { get; private set; }

        // A coroutine that yields this is resumed once the download is done; the frame waits for it,
        // so that game time stays repeatable.
        internal void Wait() => download.Wait();
    }
}
