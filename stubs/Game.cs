// Stand-in for the game: a room that keeps its creatures, and creatures that die of a hit of
// damage 1 or more. Nothing is drawn or simulated beyond that.
using System;
using System.Collections.Generic;
using UnityEngine;

public class RainWorld
{
    // The hooks attached to On.RainWorld.OnModsInit run around the game's own body, empty here.
    public void OnModsInit()
    {
        On.RainWorld.Wrap(self => { })(this);
    }
}

public static class ModManager { public static bool MSC; }

public class PhysicalObject { public class Appendage { public class Pos { } } }

public class BodyChunk { public Vector2 pos; }

public abstract class Creature : PhysicalObject
{
    public enum DamageType { Blunt, Stab, Bite, Explosion }

    public AbstractCreature abstractCreature;
    public Room room;
    public BodyChunk mainBodyChunk = new BodyChunk();
    public bool dead;

    public CreatureTemplate Template => this.abstractCreature.creatureTemplate;

    // The game's own body of Violence: a hit of damage 1 or more kills the struck creature.
    internal static readonly On.Creature.orig_Violence Hit = (self, _, _, _, _, _, damage, _) => self.dead |= damage >= 1f;

    public virtual void Violence(BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, DamageType type, float damage, float stunBonus)
    {
        On.Creature.Wrap(Hit)(this, source, directionAndMomentum, hitChunk, hitAppendage, type, damage, stunBonus);
    }
}

public class Lizard : Creature
{
    // Runs the lizard hooks around Creature's Violence, so that the general hooks see lizards too.
    public override void Violence(BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, DamageType type, float damage, float stunBonus)
    {
        On.Lizard.Wrap(On.Creature.Wrap(Hit).Invoke)(this, source, directionAndMomentum, hitChunk, hitAppendage, type, damage, stunBonus);
    }
}

public class Scavenger : Creature { public int armorPieces; }
public class DaddyLongLegs : Creature { }
public class Cicada : Creature { }
public class Deer : Creature { }
public class DropBug : Creature { }
public class MirosBird : Creature { }
public class Vulture : Creature { }
public class Centipede : Creature { }
public class LanternMouse : Creature { }
public class BigSpider : Creature { }
public class EggBug : Creature { }
public class JetFish : Creature { }

public class World { }

public struct WorldCoordinate { public int x, y; }

public class Room
{
    public readonly World world = new World();
    public readonly AbstractRoom abstractRoom;

    public Room()
    {
        this.abstractRoom = new AbstractRoom { realizedRoom = this };
    }

    // The tile under a position, tiles being 20 units wide.
    public WorldCoordinate GetWorldCoordinate(Vector2 pos)
    {
        return new WorldCoordinate { x = (int)(pos.x / 20f), y = (int)(pos.y / 20f) };
    }
}

public class AbstractRoom
{
    public Room realizedRoom;
    public readonly List<AbstractCreature> creatures = new List<AbstractCreature>();

    public void AddEntity(AbstractCreature entity)
    {
        this.creatures.Add(entity);
        entity.Room = this;
    }
}

public struct EntityID { public int number; }

public class CreatureTemplate { public Type type; }

public static class StaticWorld
{
    private static readonly Dictionary<Type, CreatureTemplate> templates = new Dictionary<Type, CreatureTemplate>();

    public static CreatureTemplate GetCreatureTemplate(Type type)
    {
        if (!templates.TryGetValue(type, out CreatureTemplate template))
        {
            templates[type] = template = new CreatureTemplate { type = type };
        }
        return template;
    }
}

public class AbstractCreature
{
    public readonly CreatureTemplate creatureTemplate;
    public readonly WorldCoordinate pos;
    public readonly EntityID ID;
    public Creature realizedCreature;
    internal AbstractRoom Room;

    public AbstractCreature(World world, CreatureTemplate creatureTemplate, Creature realizedCreature, WorldCoordinate pos, EntityID ID)
    {
        this.creatureTemplate = creatureTemplate;
        this.realizedCreature = realizedCreature;
        this.pos = pos;
        this.ID = ID;
    }

    // A living body of the template's class, on its tile of the room that it was added to.
    public void RealizeInRoom()
    {
        this.realizedCreature = (Creature)Activator.CreateInstance(this.creatureTemplate.type);
        this.realizedCreature.abstractCreature = this;
        this.realizedCreature.room = this.Room.realizedRoom;
        this.realizedCreature.mainBodyChunk.pos = new Vector2(this.pos.x * 20f, this.pos.y * 20f);
    }
}
