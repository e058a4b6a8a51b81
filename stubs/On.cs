// Stand-in for the game's generated hooks (namespace On): each event keeps the hooks attached to
// it, and Wrap builds the call that runs them around the game's own body.
using System;
using System.Linq;
using System.Linq.Expressions;
using UnityEngine;

namespace On
{
    /// <summary>
    /// Unlike the game's generated hooks, which detour the game's method as soon as they are
    /// attached, these events only collect delegates, and they run only where a stub method passes
    /// its own body through Wrap.
    /// </summary>
    internal static class Hooks
    {
        // Each hook is handed the call built so far as its orig, so the last attached runs outermost.
        internal static T Wrap<T>(Delegate hooks, T orig) where T : Delegate
        {
            foreach (Delegate hook in hooks?.GetInvocationList() ?? new Delegate[0])
            {
                ParameterExpression[] parameters = typeof(T).GetMethod("Invoke").GetParameters().Select(parameter => Expression.Parameter(parameter.ParameterType)).ToArray();
                orig = Expression.Lambda<T>(Expression.Invoke(Expression.Constant(hook), parameters.Prepend<Expression>(Expression.Constant(orig))), parameters).Compile();
            }
            return orig;
        }
    }

    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);

        public static event hook_OnModsInit OnModsInit;

        internal static orig_OnModsInit Wrap(orig_OnModsInit orig) => Hooks.Wrap(OnModsInit, orig);
    }

    public static class Creature
    {
        public delegate void orig_Violence(global::Creature self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, global::Creature.DamageType type, float damage, float stunBonus);
        public delegate void hook_Violence(orig_Violence orig, global::Creature self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, global::Creature.DamageType type, float damage, float stunBonus);

        public static event hook_Violence Violence;

        internal static orig_Violence Wrap(orig_Violence orig) => Hooks.Wrap(Violence, orig);
    }

    public static class Lizard
    {
        public delegate void orig_Violence(global::Lizard self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, global::Creature.DamageType type, float damage, float stunBonus);
        public delegate void hook_Violence(orig_Violence orig, global::Lizard self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos hitAppendage, global::Creature.DamageType type, float damage, float stunBonus);

        public static event hook_Violence Violence;

        internal static orig_Violence Wrap(orig_Violence orig) => Hooks.Wrap(Violence, orig);
    }
}
