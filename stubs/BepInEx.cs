// Stand-in for BepInEx, the mod loader: the attribute that marks a plug-in and the base class of one.
using System;

namespace BepInEx;

[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin : Attribute
{
    public BepInPlugin(string GUID, string Name, string Version)
    {
    }
}

public abstract class BaseUnityPlugin
{
}
