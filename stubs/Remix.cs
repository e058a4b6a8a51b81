// Stand-in for the game's settings menu (Remix): a page's settings, its tabs and their items, and
// the registry of pages by mod ID. Nothing is drawn.
using System.Collections.Generic;
using Menu.Remix.MixedUI;
using UnityEngine;

public class OptionInterface
{
    public readonly ConfigHolder config = new ConfigHolder();
    public OpTab[] Tabs;

    // Builds the page's tabs when the page is opened.
    public virtual void Initialize()
    {
    }
}

public class ConfigHolder
{
    public Configurable<T> Bind<T>(string key, T defaultValue)
    {
        return new Configurable<T> { key = key, Value = defaultValue };
    }
}

public class Configurable<T>
{
    public string key;
    public T Value;
}

public static class MachineConnector
{
    private static readonly Dictionary<string, OptionInterface> registered = new Dictionary<string, OptionInterface>();

    public static void SetRegisteredOI(string modID, OptionInterface oi)
    {
        registered[modID] = oi;
    }

    public static OptionInterface GetRegisteredOI(string modID)
    {
        return registered[modID];
    }
}

namespace Menu.Remix.MixedUI
{
    public class OpTab
    {
        public readonly string name;
        public readonly List<UIelement> items = new List<UIelement>();

        public OpTab(OptionInterface owner, string name)
        {
            this.name = name;
        }

        public void AddItems(params UIelement[] items)
        {
            this.items.AddRange(items);
        }
    }

    public abstract class UIelement
    {
    }

    public class OpLabel : UIelement
    {
        public OpLabel(float posX, float posY, string text, bool bigText)
        {
        }

        public OpLabel(Vector2 pos, Vector2 size, string text)
        {
        }
    }

    public class OpCheckBox : UIelement
    {
        public readonly Configurable<bool> setting;

        public OpCheckBox(Configurable<bool> setting, Vector2 pos)
        {
            this.setting = setting;
        }

        // Ticking or unticking the box sets the setting that it is bound to.
        public bool value
        {
            get => this.setting.Value;
            set => this.setting.Value = value;
        }
    }
}
