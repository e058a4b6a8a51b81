/*
 * Defines the mod's settings as one on/off configurable per creature kind, each stored under a
 * string key, plus one options tab that pairs every setting with a checkbox and label. The main
 * plugin builds one instance and registers it, and its hit hooks read each field's Value on every
 * hit.
 */
using Menu.Remix.MixedUI;
using UnityEngine;

namespace ScavengerMitosis;

public class OptionsMenu : OptionInterface
{
    /// <summary>
    /// Each field decides whether hits on one creature kind spawn a copy. Field names and labels
    /// differ in places, for example deer is shown as Rain Deer and wolfSpider as Wolf Spider.
    /// </summary>
    public readonly Configurable<bool> centipede;
    public readonly Configurable<bool> cicada;
    public readonly Configurable<bool> dadlonglegs;
    public readonly Configurable<bool> deer;
    public readonly Configurable<bool> dropwig;
    public readonly Configurable<bool> eggbug;
    public readonly Configurable<bool> jetfish;
    public readonly Configurable<bool> lanternMouse;
    public readonly Configurable<bool> lizard;
    public readonly Configurable<bool> mirosbird;
    public readonly Configurable<bool> scav;
    public readonly Configurable<bool> wolfSpider;
    public readonly Configurable<bool> vulture;

    /// <summary>
    /// Binding happens in the constructor rather than in Initialize, so the values can be read
    /// before the menu is ever opened. Only Scavenger starts enabled.
    /// </summary>
    public OptionsMenu(ScavengerMitosisMain plugin)
    {
        // Bind config
        this.scav = this.config.Bind("Scavenger", defaultValue: true);
        // The key strings, not the field names, identify the stored settings. Changing one,
        // including its casing (Scavenger, DaddyLongLegs and Lizard are capitalized, the rest are
        // not), breaks the link to a value saved under the old key.
        this.centipede = this.config.Bind("centipede", defaultValue: false);
        this.cicada = this.config.Bind("cicada", defaultValue: false);
        this.dadlonglegs = this.config.Bind("DaddyLongLegs", defaultValue: false);
        this.deer = this.config.Bind("deer", defaultValue: false);
        this.dropwig = this.config.Bind("dropwig", defaultValue: false);
        this.eggbug = this.config.Bind("eggbug", defaultValue: false);
        this.jetfish = this.config.Bind("jetfish", defaultValue: false);
        this.lanternMouse = this.config.Bind("lanternMouse", defaultValue: false);
        this.lizard = this.config.Bind("Lizard", defaultValue: false);
        this.mirosbird = this.config.Bind("mirosbird", defaultValue: false);
        this.wolfSpider = this.config.Bind("wolfSpider", defaultValue: false);
        this.vulture = this.config.Bind("vulture", defaultValue: false);
    }

    /// <summary>
    /// Each row puts a checkbox at x and its label 40 units to its right, stepping 50 units down
    /// from y 500. The left column (checkboxes at x 10) holds seven kinds, down to y 200. The right
    /// column (x 310) holds six, down to y 250. A large title sits at y 550.
    /// </summary>
    public override void Initialize()
    {
        // Create a tab for options menu
        OpTab opTab = new OpTab(this, "Options");

        // Setup tabs
        this.Tabs = new OpTab[]
        {
            opTab,
        };

        // Add UI elements to tabs
        opTab.AddItems(new UIelement[]
        {
            new OpLabel(10f, 550f, "Options", true),
            new OpLabel(new Vector2(50, 500), new Vector2(50, 30), "Scavenger"),
            new OpCheckBox(this.scav, new Vector2(10, 500)),
            new OpLabel(new Vector2(50, 450), new Vector2(50, 30), "Centipede"),
            new OpCheckBox(this.centipede, new Vector2(10, 450)),
            new OpLabel(new Vector2(50, 400), new Vector2(50, 30), "Cicada"),
            new OpCheckBox(this.cicada, new Vector2(10, 400)),
            new OpLabel(new Vector2(50, 350), new Vector2(50, 30), "Daddy Long Legs"),
            new OpCheckBox(this.dadlonglegs, new Vector2(10, 350)),
            new OpLabel(new Vector2(50, 300), new Vector2(50, 30), "Rain Deer"),
            new OpCheckBox(this.deer, new Vector2(10, 300)),
            new OpLabel(new Vector2(50, 250), new Vector2(50, 30), "Dropwig"),
            new OpCheckBox(this.dropwig, new Vector2(10, 250)),
            new OpLabel(new Vector2(50, 200), new Vector2(50, 30), "Eggbug"),
            new OpCheckBox(this.eggbug, new Vector2(10, 200)),
            new OpLabel(new Vector2(350, 500), new Vector2(50, 30), "Jetfish"),
            new OpCheckBox(this.jetfish, new Vector2(310, 500)),
            new OpLabel(new Vector2(350, 450), new Vector2(50, 30), "Lantern Mouse"),
            new OpCheckBox(this.lanternMouse, new Vector2(310, 450)),
            new OpLabel(new Vector2(350, 400), new Vector2(50, 30), "Lizard"),
            new OpCheckBox(this.lizard, new Vector2(310, 400)),
            new OpLabel(new Vector2(350, 350), new Vector2(50, 30), "Miros Bird"),
            new OpCheckBox(this.mirosbird, new Vector2(310, 350)),
            new OpLabel(new Vector2(350, 300), new Vector2(50, 30), "Wolf Spider"),
            new OpCheckBox(this.wolfSpider, new Vector2(310, 300)),
            new OpLabel(new Vector2(350, 250), new Vector2(50, 30), "Vulture"),
            new OpCheckBox(this.vulture, new Vector2(310, 250)),
        });
    }
}
