/*
 * Checks when the plug-in adds a copy of a struck creature. Each test ticks checkboxes on the
 * settings page by setting key, hits a fresh creature of a given class with damage 1 and counts
 * what else stands in its room. The page is loaded once into a static field, by the same steps as
 * the example start. xUnit calls Dispose after each test, which leaves only the Scavenger box
 * ticked and clears MSC, so no test sees another's settings.
 */
using Menu.Remix.MixedUI;
using ScavengerMitosis;
using UnityEngine;
using Xunit;

// The hooks are static, so the plug-in is loaded once, as the start does; the tests run one at a
// time, each putting the settings back.
public class ScavengerMitosisTests : IDisposable
{
    /// <summary>
    /// Being a static field, Load runs once for all tests, not once per test instance.
    /// </summary>
    private static readonly OptionInterface page = Load();

    private static OptionInterface Load()
    {
        new ScavengerMitosisMain().OnEnable();
        new RainWorld().OnModsInit();
        OptionInterface page = MachineConnector.GetRegisteredOI(ScavengerMitosisMain.PLUGIN_GUID);
        page.Initialize();
        return page;
    }

    private static IEnumerable<OpCheckBox> Boxes() => page.Tabs[0].items.OfType<OpCheckBox>();

    /// <summary>
    /// Single throws if no checkbox, or more than one, has the key, so a misspelt key fails the
    /// test rather than ticking nothing.
    /// </summary>
    private static void Tick(string key) => Boxes().Single(box => box.setting.key == key).value = true;

    // A living T in a new room, changed by setUp, then hit.
    private static Room Hit<T>(Creature.DamageType type, Action<T> setUp = null) where T : Creature
    {
        Room room = new Room();
        // (130,70) falls on tile (6,3), and number 7 lets a test compare the copy's ID with the
        // struck one's.
        AbstractCreature struck = new AbstractCreature(room.world, StaticWorld.GetCreatureTemplate(typeof(T)), null, room.GetWorldCoordinate(new Vector2(130f, 70f)), new EntityID { number = 7 });
        room.abstractRoom.AddEntity(struck);
        struck.RealizeInRoom();
        // setUp runs after realizing and before the hit, so it can set dead or armorPieces on the
        // very body that is struck.
        setUp?.Invoke((T)struck.realizedCreature);
        struck.realizedCreature.Violence(null, null, struck.realizedCreature.mainBodyChunk, null, type, 1f, 0f);
        return room;
    }

    /// <summary>
    /// Everything in the room beyond the struck creature counts as a copy; two creatures give 1.
    /// </summary>
    private static int Copies<T>(Creature.DamageType type, Action<T> setUp = null) where T : Creature => Hit(type, setUp).abstractRoom.creatures.Count - 1;

    public void Dispose()
    {
        foreach (OpCheckBox box in Boxes())
        {
            // Restores the starting state that the page test asserts: only the Scavenger box
            // ticked.
            box.value = box.setting.key == "Scavenger";
        }
        ModManager.MSC = false;
    }

    [Fact]
    public void LoadingRegistersThePageUnderTheModsGUID()
    {
        Assert.IsType<OptionsMenu>(page);
    }

    [Fact]
    public void ThePageHasALabelledCheckboxForEachKindBoundToItsSetting()
    {
        Assert.Equal("Options", Assert.Single(page.Tabs).name);
        Assert.Equal(14, page.Tabs[0].items.OfType<OpLabel>().Count());
        Assert.Equal(13, Boxes().Select(box => box.setting).Distinct().Count());
        Assert.Equal("Scavenger", Assert.Single(Boxes(), box => box.value).setting.key);
    }

    [Fact]
    public void ATickedKindStabbedIsCopiedWhereItStandsThenTakesTheHit()
    {
        Tick("wolfSpider");
        Room room = Hit<BigSpider>(Creature.DamageType.Stab);
        AbstractCreature struck = room.abstractRoom.creatures[0];
        AbstractCreature copy = Assert.Single(room.abstractRoom.creatures.Skip(1));
        Assert.Same(struck.creatureTemplate, copy.creatureTemplate);
        Assert.Equal(struck.ID, copy.ID);
        Assert.Equal(room.GetWorldCoordinate(struck.realizedCreature.mainBodyChunk.pos), copy.pos);
        // The copy is made before the hit lands, so it stays alive while the struck one dies.
        Assert.False(copy.realizedCreature.dead);
        Assert.True(struck.realizedCreature.dead);
    }

    [Fact]
    public void ABiteCopiesAScavengerButNoOtherTickedKind()
    {
        Tick("wolfSpider");
        Assert.Equal(1, Copies<Scavenger>(Creature.DamageType.Bite));
        Assert.Equal(0, Copies<BigSpider>(Creature.DamageType.Bite));
    }

    [Fact]
    public void NoCopyOfAnUntickedKindADeadCreatureAnExplosionOrAnArmouredScavengerUnderMSC()
    {
        Assert.Equal(0, Copies<Cicada>(Creature.DamageType.Stab));
        Assert.Equal(0, Copies<Scavenger>(Creature.DamageType.Stab, scavenger => scavenger.dead = true));
        Assert.Equal(0, Copies<Scavenger>(Creature.DamageType.Explosion));
        // Armour blocks the copy only once MSC is on; without armour, MSC still allows one.
        Assert.Equal(1, Copies<Scavenger>(Creature.DamageType.Stab, scavenger => scavenger.armorPieces = 1));
        ModManager.MSC = true;
        Assert.Equal(0, Copies<Scavenger>(Creature.DamageType.Stab, scavenger => scavenger.armorPieces = 1));
        Assert.Equal(1, Copies<Scavenger>(Creature.DamageType.Stab));
    }

    [Fact]
    public void ALizardIsCopiedOnceWhenTickedAndStabbedButNotBitten()
    {
        Assert.Equal(0, Copies<Lizard>(Creature.DamageType.Stab));
        Tick("Lizard");
        // Exactly one copy, though a lizard's hit runs both the lizard hooks and the general
        // Creature hooks.
        Assert.Equal(1, Copies<Lizard>(Creature.DamageType.Stab));
        Assert.Equal(0, Copies<Lizard>(Creature.DamageType.Bite));
    }
}
