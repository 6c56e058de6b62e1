/*
 * References the plugin project, builds a bullet, sprite and animator for each of two guns, and
 * calls Awake only after both guns are registered; the output shows what Awake left on each gun's
 * three definitions.
 */
#:project src/Plugin.csproj
// Does the host's part: puts the game's two guns into the database, wakes the plugin and prints
// each definition's texture and shader.
using GungeonNoBlasphemyBeamShader;
using UnityEngine;

Material Mat(string shader, string texture) =>
    new Material(new Shader { name = shader }) { mainTexture = new Texture { name = texture } };
tk2dSpriteDefinition Def(string texture) => new tk2dSpriteDefinition { material = Mat("beam", texture) };

var defs = new List<tk2dSpriteDefinition>();
foreach (int id in new[] { 417, 813 })
{
    tk2dSpriteDefinition current = Def(id + " current"), framed = Def(id + " frame"), unused = Def(id + " unused");
    defs.AddRange(new[] { current, framed, unused });
    var collection = new tk2dSpriteCollectionData { materials = new[] { Mat("plain", "atlas") } };
    var other = new tk2dSpriteCollectionData { spriteDefinitions = new[] { unused, framed } };
    // spriteId 1 picks framed from other; unused sits at index 0 of that same collection, but no
    // frame or sprite points at it.
    var frame = new tk2dSpriteAnimationFrame { spriteCollection = other, spriteId = 1 };
    var sprite = new tk2dBaseSprite { Collection = collection, CurrentSprite = current };
    // frames[0] is null, so the one real frame sits at index 1.
    var anim = new tk2dSpriteAnimator { DefaultClip = new tk2dSpriteAnimationClip { frames = new[] { null, frame } } };
    var spriteObject = new Transform { name = "Sprite", components = { sprite, anim } };
    // GetComponent searches transform.components, so both components need this shared transform
    // set or it throws.
    sprite.transform = anim.transform = spriteObject;
    var bullet = new Projectile { transform = new Transform { children = { spriteObject } } };
    PickupObjectDatabase.Objects[id] = new Gun { DefaultModule = new ProjectileModule { projectiles = { bullet } } };
}
new Plugin().Awake();
foreach (var d in defs)
    Console.WriteLine(d.material.mainTexture.name + " " + d.material.shader.name);
