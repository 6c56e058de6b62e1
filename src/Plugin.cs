/*
 * At plugin load, for two gun ids, takes the first projectile of each gun's default module and
 * gathers the sprite definitions it shows: the current sprite plus every frame of the default
 * animation clip. Each gathered definition that has a material gets a copy of the collection's
 * first material carrying its own texture.
 */
using System.Collections.Generic;
using BepInEx;
using UnityEngine;

namespace GungeonNoBlasphemyBeamShader
{
    [BepInPlugin(GUID, NAME, VERSION)]
    public class Plugin : BaseUnityPlugin
    {
        public const string GUID = "norrivia.etg.noblasphemybeamshader";
        public const string NAME = "No Blasphemy Beam Shader";
        public const string VERSION = "1.0.1";

        public void Awake()
        {
            var gunIds = new int[] { 417, 813 };
            foreach (int gunId in gunIds)
            {
                Gun gun = PickupObjectDatabase.GetById(gunId) as Gun;
                Projectile bullet = gun.DefaultModule.projectiles[0];
                tk2dBaseSprite sprite = bullet.transform.Find("Sprite").GetComponent<tk2dBaseSprite>();
                tk2dSpriteCollectionData collectionData = sprite.Collection;
                Material firstMaterial = collectionData.materials[0];
                // A set keeps a definition shared by the current sprite and several frames from
                // being replaced twice; three frames on one definition give one entry.
                HashSet<tk2dSpriteDefinition> set = new HashSet<tk2dSpriteDefinition> { sprite.CurrentSprite };
                tk2dSpriteAnimator anim = sprite.GetComponent<tk2dSpriteAnimator>();
                if (anim && anim.DefaultClip != null)
                {
                    var frames = anim.DefaultClip.frames;
                    foreach (tk2dSpriteAnimationFrame frame in frames)
                    {
                        // Skips null frames, missing collections and negative ids rather than
                        // indexing spriteDefinitions with them.
                        if (frame == null || frame.spriteCollection == null || frame.spriteId < 0) continue;
                        set.Add(frame.spriteCollection.spriteDefinitions[frame.spriteId]);
                    }
                }
                foreach (tk2dSpriteDefinition sd in set)
                {
                    // The copy takes its shader and settings from firstMaterial and its texture
                    // from the definition's old material.
                    if (sd.material != null)
                        sd.material = new Material(firstMaterial)
                        {
                            mainTexture = sd.material.mainTexture,
                        };
                    // materialInst is swapped on its own the same way; null ones stay null.
                    if (sd.materialInst != null)
                        sd.materialInst = new Material(firstMaterial)
                        {
                            mainTexture = sd.materialInst.mainTexture,
                        };
                }
            }
        }
    }
}
