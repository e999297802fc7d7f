// Stand-in for Unity's renderers, materials, particles, animator and gizmos. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Sprite : Object
    {
        public Vector2 size;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        Dictionary<string, Texture> textures = new();
        Dictionary<string, Vector2> offsets = new();

        public Material() { }
        public Material(Material source) => (color, textures, offsets) = (source.color, new(source.textures), new(source.offsets));
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.GetValueOrDefault(name);
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        /// <summary>
        /// Unlike Unity, reading material leaves sharedMaterial on the original rather than
        /// switching it to the copy.
        /// </summary>
        Material own;

        /// <summary>The renderer's own copy of sharedMaterial, made on first read.</summary>
        public Material material => own ??= new Material(sharedMaterial);
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Nothing stops a system here, so isPlaying stays true; Unity clears it once the system
        /// stops.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    /// <summary>CrossFade makes the state current at once.</summary>
    public class Animator : Component
    {
        string state;
        public void CrossFade(string stateName, float transitionDuration) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new() { name = state };
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public bool IsName(string stateName) => name == stateName;
    }

    /// <summary>There is no editor here, so nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
