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
        var agent = new GameObject();
        var seeker = agent.AddComponent<Seeker>();
        var ai = agent.AddComponent<AIBase>();
        ai.waitingForPath = true;
        serializer.OnEnable();
        Assert.NotSame(astar, AstarPath.active);
        serializer.OnEnable();
        Assert.Same(astar, seeker.astar);
        Assert.Same(seeker, ai.seeker);
        Assert.False(ai.waitingForPath);
    }

    [Fact]
    public void FirstGraphSnapshotIsRestored()
    {
        AstarPath.active = null;
        var host = new GameObject();
        var astar = host.AddComponent<AstarPath>();
        ISerializationCallbackReceiver serializer = host.AddComponent<AIPathSerializer>();
        serializer.OnBeforeSerialize();
        AstarPath.active = astar;
        astar.data.graphs = "first";
        serializer.OnBeforeSerialize();
        astar.data.graphs = "second";
        serializer.OnBeforeSerialize();
        serializer.OnAfterDeserialize();
        Assert.Equal("first", astar.data.graphs);
    }
}
