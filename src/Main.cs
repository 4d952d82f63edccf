/*
 * Each tick while the player is shooting, it checks nearby peds that the player is aiming at and
 * has damaged. When a ped's last damaged bone is the head, it attaches a leaf prop to that head at
 * one of three random offsets. It then clears that ped's last-damage bone, so the same hit cannot
 * match the head check again on later ticks.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Media;
using System.Windows.Forms;

public class Main : Script
{
    public Main()
    {
        Tick += OnTick;
        KeyDown += OnKeyDown;

        // A 1 ms interval runs the check nearly every frame, so it catches the short window in
        // which IsShooting is true.
        Interval = 1;
    }

    private void OnTick(object sender, EventArgs e)
    {
        // The ped list is fetched again on every tick, even when the player is not shooting.
        Ped[] pedestres = World.GetNearbyPeds(Game.Player.Character, 50000);

        if (Game.Player.Character.IsShooting)
        {
            for (int i = 0; i < pedestres.Length; i++)
            {
                if (Game.Player.IsTargetting(pedestres[i]))
                {
                    if (pedestres[i].HasBeenDamagedBy(Game.Player.Character))
                    {
                        OutputArgument lastDamageBone = new OutputArgument();
                        // The native writes the bone into lastDamageBone, which is read back as an
                        // int.
                        Function.Call<bool>(Hash.GET_PED_LAST_DAMAGE_BONE, pedestres[i], lastDamageBone);
                        if (lastDamageBone.GetResult<int>() == (int)Bone.SKEL_Head)
                        {
                            // The prop is spawned at the player's position and only placed on the
                            // head by the attach below.
                            Prop leaf = World.CreateProp("p_cs_leaf_s", Game.Player.Character.Position, false, false);
                            Random random = new Random();
                            // Next(0, 3) excludes 3, so the result is 0, 1 or 2, matching the
                            // three cases.
                            switch (random.Next(0, 3))
                            {
                                case 0:
                                    leaf.AttachTo(pedestres[i], pedestres[i].GetBoneIndex(Bone.SKEL_Head), new Vector3(0.1685F, 0.0130F, 0.0000F), new Vector3(0.0000F, 90.0000F, 0.0000F));
                                    break;
                                case 1:
                                    leaf.AttachTo(pedestres[i], pedestres[i].GetBoneIndex(Bone.SKEL_Head), new Vector3(0.0500F, 0.1150F, 0.0000F), new Vector3(-90.0000F, 0.0000F, 0.0000F));
                                    break;
                                case 2:
                                    leaf.AttachTo(pedestres[i], pedestres[i].GetBoneIndex(Bone.SKEL_Head), new Vector3(0.0500F, -0.1150F, 0.0000F), new Vector3(90.0000F, 0.0000F, 0.0000F));
                                    break;
                            }
                            // Hands the attached prop to the game's own entity cleanup.
                            leaf.MarkAsNoLongerNeeded();
                            Function.Call(Hash.CLEAR_PED_LAST_DAMAGE_BONE, pedestres[i]);
                        }
                    }
                }
            }
            for (int i = 0; i < pedestres.Length; i++)
            {
                pedestres[i] = null;
            }

            // Clear the array itself
            pedestres = null;
        }

    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {

    }
}
