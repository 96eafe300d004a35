// Stands in for Unity's Renderer, Material and textures: they hold what the game sets; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material mat;

        public Material material
        {
            get { return mat ?? (mat = new Material()); }
            set { mat = value; }
        }
    }

    public class Material : Object
    {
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

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }

        /// <summary>
        /// Any non-empty bytes count as loaded and nothing is decoded; Unity decodes PNG or JPG.
        /// </summary>
        public bool LoadImage(byte[] bytes) { return bytes.Length > 0; }
    }
}
