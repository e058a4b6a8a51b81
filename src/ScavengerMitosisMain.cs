/*
 * Mod entry point. It hooks mod initialization and creature and lizard Violence. When a living
 * creature of an enabled kind takes a qualifying hit, a new creature with the same template and ID
 * is realized at its main body position, and then the hit itself runs.
 */
using System;
using BepInEx;
using UnityEngine;

namespace ScavengerMitosis;

[BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]

public class ScavengerMitosisMain : BaseUnityPlugin
{
    public const string PLUGIN_GUID = "WELDAZO.ScavengerMitosis";
    public const string PLUGIN_NAME = "Scavenger Mitosis";
    public const string PLUGIN_VERSION = "1.1.1";

    // Reference this class for options
    private OptionsMenu options;

    // Constructor of the mod
    public ScavengerMitosisMain()
    {
        // This single object is both registered as the menu and read by the hooks.
        this.options = new OptionsMenu(this);
    }

    // Run as soon as the mod is enabled
    public void OnEnable()
    {
        On.RainWorld.OnModsInit += Hook_OnModsInit;
        On.Creature.Violence += spawn_clone;
        On.Lizard.Violence += spawn_clone_lizard;

        Debug.Log("Scavenger Mitosis Enabled");

    }

    // Run after all mods are loaded
    public void Hook_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        // The original initialization runs first. A failed registration is only logged, so the
        // hooks keep using the bound values.
        orig(self);
        try
        {
            MachineConnector.SetRegisteredOI(PLUGIN_GUID, this.options);
        }
        catch (Exception ex)
        {
            Debug.Log("Options Error: " + ex);
        }
    }


    private void spawn_clone(On.Creature.orig_Violence orig, Creature self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, Creature.DamageType type, float damage, float stunBonus) {
            
        // && binds tighter than ||, so each pair means the creature is that kind and its option is
        // checked.
        if (self is Scavenger && options.scav.Value || self is DaddyLongLegs && options.dadlonglegs.Value || self is Cicada && options.cicada.Value || self is Deer && options.deer.Value || self is DropBug && options.dropwig.Value || self is MirosBird && options.mirosbird.Value || self is Vulture && options.vulture.Value || self is Centipede && options.centipede.Value || self is LanternMouse && options.lanternMouse.Value || self is BigSpider && options.wolfSpider.Value || self is EggBug && options.eggbug.Value || self is JetFish && options.jetfish.Value) {
            // Blunt and stab hits count for every enabled kind, but bites count only for
            // scavengers. This runs before orig, so dead reflects the state before this hit.
            if (!self.dead && ((type == Creature.DamageType.Blunt || type == Creature.DamageType.Stab) || (type == Creature.DamageType.Bite && (self is Scavenger))) ) {
                // With ModManager.MSC on, a scavenger that has any armor pieces left is not
                // copied.
                if ( !(self is Scavenger && ModManager.MSC && (self as Scavenger).armorPieces > 0 ) ) {
                    
                    Vector2 spawnpos = self.mainBodyChunk.pos;
                    // Each qualifying hit adds exactly one copy, whatever the damage.
                    AbstractCreature spawn = new AbstractCreature(self.room.world, StaticWorld.GetCreatureTemplate(self.Template.type), null, self.room.GetWorldCoordinate(spawnpos), self.abstractCreature.ID );
                    self.room.abstractRoom.AddEntity(spawn);
                    spawn.RealizeInRoom();
                }
            }
        }
        orig(self, source, directionAndMomentum, hitChunk, hitAppendage, type, damage, stunBonus);
    }
    private void spawn_clone_lizard(On.Lizard.orig_Violence orig, Lizard self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, Creature.DamageType type, float damage, float stunBonus) {
            

        // Lizards are absent from the Creature hook's check, so only this hook copies them, and
        // bites never do.
        if ( options.lizard.Value ) {
            if ( !self.dead && (type == Creature.DamageType.Blunt || type == Creature.DamageType.Stab) ) {
                    
                Vector2 spawnpos = self.mainBodyChunk.pos;
                AbstractCreature spawn = new AbstractCreature(self.room.world, StaticWorld.GetCreatureTemplate(self.Template.type), null, self.room.GetWorldCoordinate(spawnpos), self.abstractCreature.ID );
                self.room.abstractRoom.AddEntity(spawn);
                spawn.RealizeInRoom();
                    
            }
        }
        orig(self, source, directionAndMomentum, hitChunk, hitAppendage, type, damage, stunBonus);
    }
}
