// Stands in for Unity's Renderer, Material and textures: they hold what the game sets; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;

        public Material material
        {
            get { return mat ?? (mat = new Material()); }
            set { mat = value; }
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset = Vector2.zero;
        public Vector2 mainTextureScale = Vector2.one;
        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            if (propertyName == "_MainTex") mainTextureScale = scale;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            if (propertyName == "_MainTex") mainTextureOffset = offset;
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        internal byte[] data;

        // Reads the size from a PNG header; the pixels are kept as they came.
        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            if (bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
                height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
            }
            return bytes.Length > 0;
        }
    }
}
