/*
 * Tests the NPC handlers by picking each one through NpcControl with an id and an argument string,
 * clicking it on an NPC with a player, and checking the player's zone, position and gold or the
 * lines written to the field's log. Most tests go through Init; a few build a handler type
 * directly to test its parsing or its response step on its own.
 */
using System.Linq;
using GameServer;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Npcs;
using Xunit;

public class NpcTests
{
    private readonly Field field = new Field();
    private readonly PlayerChar pc;
    private readonly Npc npc;

    public NpcTests()
    {
        pc = field.Add(new PlayerChar());
        npc = field.Add(new Npc { XmlName = "Transmitter", InstanceName = "NPC_Transmitter" });
    }

    private INpcWrapper Init(int npcId, string argsString = "")
    {
        NpcControl control = new NpcControl();
        control.Init(npcId, argsString);
        // Handler is null when the id has no case, as the last test checks.
        return control.Handler;
    }

    private bool Logged(string text)
    {
        // A substring match, so a quest line is found whichever Interact overload wrote it, since
        // both end with the message, the quoted string, the int and the float.
        return field.Log.Any(l => l.Contains(text));
    }

    [Fact]
    public void ZoneMoveNpcMovesThePlayerToTheZoneInItsArgs()
    {
        // The four parts are zone, x, z and angle in that order; z ends up in Position.Y.
        Init(7, "1001,12.5,30,90").onClick(npc, pc);
        Assert.Equal(1001, pc.CurrentMapId);
        Assert.Equal(12.5f, pc.Position.X);
        Assert.Equal(30f, pc.Position.Y);
        Assert.Equal(90f, pc.Angle);
    }

    [Theory]
    [InlineData(101, 1)]    // ChuanZhang, five-argument Interact
    [InlineData(153, 16)]   // BaTe1, four-argument Interact
    [InlineData(182, 30)]   // XinNPC301 shares XinNPC30's number
    [InlineData(211, 211)]  // JiuBaLB3 uses its own id
    public void QuestNpcOpensItsQuestInfo(int npcId, int questInfo)
    {
        Init(npcId).onClick(npc, pc);
        Assert.True(Logged("NPC_QuestInfo \"\" " + questInfo + " 0"));
    }

    [Fact]
    public void DungeonNpcOpensTheDungeonOfItsSetupString()
    {
        // TaskID becomes the quoted string, MapID the int and Mode the float, giving "30" 5 1.
        Init(125, "MapID:5|Mode:1|TaskID:30").onClick(npc, pc);
        Assert.True(Logged("NPC_DungeonOpen \"30\" 5 1"));
    }

    [Fact]
    public void DungeonOpenKeepsZeroForMissingKeysAndIgnoresUnknownOnes()
    {
        // Floor is not a known key and is dropped; the missing TaskID and MapID stay "0" and 0,
        // while Mode gives 2.
        new DungeonOpen("Mode:2|Floor:9").onClick(npc, pc);
        Init(124).onClick(npc, pc);
        Assert.True(Logged("NPC_DungeonOpen \"0\" 0 2"));
        Assert.True(Logged("NPC_DungeonOpen \"0\" 0 0"));
    }

    [Fact]
    public void WorldBossNpcOpensTheWorldBossScreen()
    {
        Init(1005).onClick(npc, pc);
        Assert.True(Logged("WorldBoss \"\" 0 0"));
    }

    [Fact]
    public void FestivalNpcOpensItsEventScreen()
    {
        Init(246).onClick(npc, pc);
        Assert.True(Logged("DoubleSeventhMan \"\" 0 0"));
    }

    [Fact]
    public void TransmitterChargesTheRowsGoldAndMovesThePlayer()
    {
        Transmitter transmitter = new Transmitter();
        pc.Gold = 1500;
        transmitter.onClick(npc, pc);
        // The 1000 gold taken, zone 2002 and x of 40 come from the row that onResponse reads from
        // Transmitter.xml.
        transmitter.onResponse(npc, pc, "", "", 1, 0);
        // The responder line uses the NPC's InstanceName, not its XmlName.
        Assert.True(Logged("InteractResponser NPC_Transmitter.onResponse"));
        Assert.Equal(500, pc.Gold);
        Assert.Equal(2002, pc.CurrentMapId);
        Assert.Equal(40f, pc.Position.X);
    }

    [Fact]
    public void TransmitterWithTooLittleGoldSaysSoAndDoesNotMove()
    {
        // One short of the 1000 the previous test charges, and onResponse is called without a
        // click first.
        pc.Gold = 999;
        new Transmitter().onResponse(npc, pc, "", "", 1, 0);
        Assert.True(Logged("NOTENOUGH_GOLD"));
        Assert.Equal(999, pc.Gold);
        Assert.Equal(0, pc.CurrentMapId);
    }

    [Fact]
    public void AnIdWithNoCaseGivesNoHandlerAndAClickWithNoPlayerDoesNothing()
    {
        Assert.Null(Init(113));
        Init(7, "1001,12.5,30,90").onClick(npc, null);
        Init(101).onClick(npc, null);
        // The empty log also shows that adding the player and NPC in the constructor writes
        // nothing.
        Assert.Empty(field.Log);
    }
}
