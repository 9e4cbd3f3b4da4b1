/*
 * Two xunit tests on AIPathSerializer: one checks how a rebuilt instance that carries recompiled
 * restores links between components, and one checks which graph snapshot OnAfterDeserialize writes
 * back.
 */
#:package xunit.v3@3.2.2
#:project src
using Pathfinding;
using UnityEngine;
using Xunit;

public class AIPathSerializerTests
{
    [Fact]
    public void LaterOnEnableReawakensPathfinding()
    {
        var host = new GameObject();
        var astar = host.AddComponent<AstarPath>();
        var serializer = host.AddComponent<AIPathSerializer>();
        var seeker = host.AddComponent<Seeker>();
        var ai = host.AddComponent<AIBase>();
        ai.waitingForPath = true;
        serializer.OnEnable();
        serializer.OnEnable();
        // The test expects the two OnEnable calls on the first instance to leave astar inactive.
        Assert.NotSame(astar, AstarPath.active);
        // The instance is built with new, not AddComponent, and only recompiled is copied over, as
        // if after a script reload.
        var reloaded = new AIPathSerializer { gameObject = host, recompiled = serializer.recompiled };
        reloaded.OnEnable();
        // The stub AddComponent runs no Awake, so these links are expected from the reload.
        Assert.Same(astar, seeker.astar);
        Assert.Same(seeker, ai.seeker);
        Assert.False(ai.waitingForPath);
    }

    [Fact]
    public void FirstGraphSnapshotIsRestored()
    {
        // AstarPath.active is static and persists across tests, so it is reset first.
        AstarPath.active = null;
        var astar = new AstarPath();
        ISerializationCallbackReceiver serializer = new AIPathSerializer();
        serializer.OnBeforeSerialize();
        AstarPath.active = astar;
        astar.data.graphs = "first";
        serializer.OnBeforeSerialize();
        astar.data.graphs = "second";
        serializer.OnBeforeSerialize();
        serializer.OnAfterDeserialize();
        // Later snapshots are expected not to replace the first one taken with active set.
        Assert.Equal("first", astar.data.graphs);
    }
}
