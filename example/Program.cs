// The start: the host's part in the game's order (BepInEx, Unity, the game, the settings menu),
// then the arguments as the README says.
using Menu.Remix.MixedUI;
using ScavengerMitosis;
using UnityEngine;

// Same order as the tests' Load; the page's tabs must exist before any checkbox argument is read.
new ScavengerMitosisMain().OnEnable();
new RainWorld().OnModsInit();
OptionInterface page = MachineConnector.GetRegisteredOI(ScavengerMitosisMain.PLUGIN_GUID);
page.Initialize();

Room room = new Room();
foreach (string arg in args)
{
    // +key ticks and -key unticks the checkbox with that setting key; Single throws if none
    // matches.
    if (arg[0] == '+' || arg[0] == '-')
    {
        page.Tabs[0].items.OfType<OpCheckBox>().Single(box => box.setting.key == arg.Substring(1)).value = arg[0] == '+';
        continue;
    }
    // Otherwise the argument is class:damage, such as Scavenger:Stab; a missing part, unknown
    // class or unknown damage type throws.
    string[] hit = arg.Split(':');
    // Numbering counts all creatures already in the room, copies included; the first, #1 at
    // (100,60), stands on tile (5,3).
    int number = room.abstractRoom.creatures.Count + 1;
    AbstractCreature creature = new AbstractCreature(room.world, StaticWorld.GetCreatureTemplate(typeof(Creature).Assembly.GetType(hit[0], true)), null, room.GetWorldCoordinate(new Vector2(100f * number, 60f)), new EntityID { number = number });
    room.abstractRoom.AddEntity(creature);
    creature.RealizeInRoom();
    creature.realizedCreature.Violence(null, null, creature.realizedCreature.mainBodyChunk, null, Enum.Parse<Creature.DamageType>(hit[1]), 1f, 0f);
    Console.WriteLine(arg + ": " + string.Join(", ", room.abstractRoom.creatures.Select(each => $"{each.creatureTemplate.type.Name} #{each.ID.number} at ({each.pos.x},{each.pos.y}) {(each.realizedCreature.dead ? "dead" : "alive")}")));
}
