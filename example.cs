/*
 * Drives AIPathSerializer by hand on one host holding AstarPath, Seeker and AIBase: it enables it,
 * rebuilds it with recompiled carried over, and prints the seeker and wait state. It then
 * snapshots, clears and restores the graphs string and prints the result.
 */
#:project src
using Pathfinding;
using UnityEngine;

// Plays the editor: load a scene, recompile, save and reload.
var host = new GameObject();
var astar = host.AddComponent<AstarPath>();
var serializer = host.AddComponent<AIPathSerializer>();
host.AddComponent<Seeker>();
var ai = host.AddComponent<AIBase>();
serializer.OnEnable();
// The first command-line argument, if one is given, becomes the graph data; otherwise a fixed
// default is used.
astar.data.graphs = args.FirstOrDefault() ?? "grid graph";
ai.waitingForPath = true;
serializer = new AIPathSerializer { gameObject = host, recompiled = serializer.recompiled };
serializer.OnEnable();
Console.WriteLine($"seeker: {(bool)ai.seeker}, waiting: {ai.waitingForPath}");
ISerializationCallbackReceiver receiver = serializer;
receiver.OnBeforeSerialize();
astar.data.graphs = null;
receiver.OnAfterDeserialize();
Console.WriteLine($"graphs: {astar.data.graphs}");
