// Stand-in for ScriptHookVDotNet 2 and GTA V.
using GTA.Math;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GTA
{
    public enum Bone
    {
        SKEL_Head = 31086
    }

    public class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public int Interval;

        public void RaiseTick()
        {
            Tick(this, EventArgs.Empty);
        }
    }

    public class Ped
    {
        public Vector3 Position;
        public bool IsShooting;
        public Ped LastDamager;
        public Bone LastDamagedBone;

        public bool HasBeenDamagedBy(Ped ped)
        {
            return LastDamager == ped;
        }

        public int GetBoneIndex(Bone bone)
        {
            return (int)bone;
        }
    }

    public class Prop
    {
        public string Model;
        public Ped AttachedTo;
        public int BoneIndex;
        public bool NoLongerNeeded;

        public void AttachTo(Ped ped, int boneIndex, Vector3 offset, Vector3 rotation)
        {
            AttachedTo = ped;
            BoneIndex = boneIndex;
        }

        public void MarkAsNoLongerNeeded()
        {
            NoLongerNeeded = true;
        }
    }

    public class Player
    {
        public Ped Character = new Ped();
        public Ped Target;

        public bool IsTargetting(Ped ped)
        {
            return Target == ped;
        }
    }

    public static class Game
    {
        public static Player Player = new Player();
    }

    public static class World
    {
        public static Ped[] Peds;
        public static List<Prop> Props = new List<Prop>();

        /// <summary>
        /// Ignores both arguments and returns a copy of all of Peds, unlike the game, which returns
        /// only peds within the radius.
        /// </summary>
        public static Ped[] GetNearbyPeds(Ped ped, float radius)
        {
            return (Ped[])Peds.Clone();
        }

        public static Prop CreateProp(string model, Vector3 position, bool dynamic, bool placeOnGround)
        {
            Props.Add(new Prop { Model = model });
            return Props[Props.Count - 1];
        }
    }
}

namespace GTA.Math
{
    public struct Vector3
    {
        public Vector3(float x, float y, float z)
        {
        }
    }
}

namespace GTA.Native
{
    public enum Hash
    {
        GET_PED_LAST_DAMAGE_BONE,
        CLEAR_PED_LAST_DAMAGE_BONE
    }

    public class OutputArgument
    {
        public object Result;

        public T GetResult<T>()
        {
            return (T)Result;
        }
    }

    public static class Function
    {
        /// <summary>
        /// Ignores the hash, always returns true and gives the ped's LastDamagedBone, instead of
        /// running the native.
        /// </summary>
        public static T Call<T>(Hash hash, Ped ped, OutputArgument bone)
        {
            bone.Result = ped.LastDamagedBone;
            return (T)(object)true;
        }

        public static void Call(Hash hash, Ped ped)
        {
            ped.LastDamagedBone = 0;
        }
    }
}
