// Does ScriptHookVDotNet's part: starts Main.
using GTA;

class Host
{
    static void Main()
    {
        // One ped, last damaged in the head by the player's character.
        Ped ped = new Ped { LastDamager = Game.Player.Character, LastDamagedBone = Bone.SKEL_Head };
        World.Peds = new[] { ped };
        Game.Player.Character.IsShooting = true;
        Game.Player.Target = ped;
        new Main().RaiseTick();
        // Prints the model and bone index of each prop the tick created.
        World.Props.ForEach(prop => System.Console.WriteLine(prop.Model + " " + prop.BoneIndex));
    }
}
