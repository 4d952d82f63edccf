/*
 * Checks that ticks attach exactly one leaf prop to a ped's head only when the player shoots, aims
 * at it and has head-damaged it, and create no prop when any one condition is missing.
 */
using GTA;

class MainTests
{
    static int Shot(bool shooting, bool aimed, bool byPlayer, bool head)
    {
        Ped ped = new Ped { LastDamager = byPlayer ? Game.Player.Character : new Ped(), LastDamagedBone = head ? Bone.SKEL_Head : 0 };
        World.Peds = new[] { ped };
        World.Props.Clear();
        Game.Player.Character.IsShooting = shooting;
        Game.Player.Target = aimed ? ped : null;
        Main main = new Main();
        main.RaiseTick();
        // A second tick must not add another prop, since Shot's count has to come out as 1.
        main.RaiseTick();
        return World.Props.Count;
    }

    static int Main()
    {
        Prop leaf = Shot(true, true, true, true) == 1 ? World.Props[0] : new Prop();
        int failed = leaf.Model == "p_cs_leaf_s" && leaf.AttachedTo == World.Peds[0] && leaf.BoneIndex == 31086 && leaf.NoLongerNeeded ? 0 : 1;
        failed += Shot(false, true, true, true) + Shot(true, false, true, true) + Shot(true, true, false, true) + Shot(true, true, true, false) == 0 ? 0 : 1;
        System.Console.WriteLine(2 - failed + " passed, " + failed + " failed");
        return failed;
    }
}
