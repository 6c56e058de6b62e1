// Stand-ins for BepInEx, the Unity engine and the game, which can't be had here: only what the plugin and its example call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BaseUnityPlugin : MonoBehaviour { }
}

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// True for any non-null reference in this stub, unlike Unity, where a destroyed object
        /// also tests false.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class Shader : Object { }

    public class Texture : Object { }

    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source) : this(source.shader) { mainTexture = source.mainTexture; }
    }

    public class Component : Object
    {
        public Transform transform;

        public T GetComponent<T>() => transform.components.OfType<T>().FirstOrDefault();
    }

    // Stands for its game object.
    public class Transform : Component
    {
        public List<Component> components = new List<Component>();
        public List<Transform> children = new List<Transform>();

        public Transform() { transform = this; }

        /// <summary>
        /// Matches only a direct child by exact name here, unlike Unity, which also takes a
        /// slash-separated path.
        /// </summary>
        public Transform Find(string name) => children.Find(c => c.name == name);
    }

    public class MonoBehaviour : Component { }
}

public class PickupObject : MonoBehaviour { }

public class Gun : PickupObject { public ProjectileModule DefaultModule; }

public class ProjectileModule { public List<Projectile> projectiles = new List<Projectile>(); }

public class Projectile : MonoBehaviour { }

public static class PickupObjectDatabase
{
    // Filled by the host.
    public static Dictionary<int, PickupObject> Objects = new Dictionary<int, PickupObject>();

    public static PickupObject GetById(int id) => Objects[id];
}

public class tk2dSpriteDefinition { public Material material, materialInst; }

public class tk2dSpriteCollectionData
{
    public Material[] materials;
    public tk2dSpriteDefinition[] spriteDefinitions;
}

public class tk2dBaseSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection;
    public tk2dSpriteDefinition CurrentSprite;
}

public class tk2dSpriteAnimator : MonoBehaviour { public tk2dSpriteAnimationClip DefaultClip; }

public class tk2dSpriteAnimationClip { public tk2dSpriteAnimationFrame[] frames; }

public class tk2dSpriteAnimationFrame
{
    public tk2dSpriteCollectionData spriteCollection;
    public int spriteId;
}
