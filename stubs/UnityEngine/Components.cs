// Stand-in for the Unity engine's audio, animation, lights, cameras, sprites and textures: plain holders.
// The renderer draws nothing: textures hold blank pixels, and EncodeToPNG writes them as a real PNG.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Sets a flag only. No sound plays, and isPlaying stays true until Stop, whereas in Unity
        /// it ends with the clip.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        private string playing;
        /// <summary>
        /// Always returns true, and IsPlaying holds until Stop. Unity's returns false when it
        /// cannot play and ends with the animation.
        /// </summary>
        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
        public void Stop(string name)
        {
            if (playing == name) playing = null;
        }
        public bool IsPlaying(string name) => playing == name;
    }

    public class Light : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class ParticleSystem : Component
    {
    }

    public class Sprite : Object
    {
    }

    public enum TextureFormat
    {
        RGBA32 = 4
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Texture2D : Texture
    {
        private readonly byte[] pixels;

        /// <summary>
        /// Format and mipChain are ignored in this stub: every pixel is four bytes, all zero.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        // What the camera drew into RenderTexture.active: nothing, so the pixels stay blank.
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public byte[] EncodeToPNG()
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            header.Write(BigEndian(width));
            header.Write(BigEndian(height));
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(png, "IHDR", header.ToArray());
            var data = new MemoryStream();
            using (var z = new ZLibStream(data, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++)
                {
                    z.WriteByte(0);
                    z.Write(pixels, y * width * 4, width * 4);
                }
            Chunk(png, "IDAT", data.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        private static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] typed = Encoding.ASCII.GetBytes(type);
            png.Write(BigEndian(data.Length));
            png.Write(typed);
            png.Write(data);
            uint crc = 0xFFFFFFFF;
            foreach (byte[] part in new[] { typed, data })
                foreach (byte b in part)
                {
                    crc ^= b;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            png.Write(BigEndian((int)~crc));
        }
    }

    public class Camera : Behaviour
    {
        public RenderTexture targetTexture;
        public void Render()
        {
        }
    }
}
