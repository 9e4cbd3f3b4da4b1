#:project src
using Pathfinding;
using UnityEngine;

// Plays the editor: a scene loads, scripts recompile, the scene is saved and reloaded.
var host = new GameObject();
var astar = host.AddComponent<AstarPath>();
var serializer = host.AddComponent<AIPathSerializer>();
var agent = new GameObject();
agent.AddComponent<Seeker>();
var ai = agent.AddComponent<AIBase>();
serializer.OnEnable();
astar.data.graphs = args.Length > 0 ? args[0] : "grid graph";
ai.waitingForPath = true;
serializer.OnEnable();
System.Console.WriteLine($"active: {(bool)AstarPath.active}, seeker: {(bool)ai.seeker}, waiting: {ai.waitingForPath}");
ISerializationCallbackReceiver receiver = serializer;
receiver.OnBeforeSerialize();
astar.data.graphs = null;
receiver.OnAfterDeserialize();
System.Console.WriteLine($"graphs: {astar.data.graphs}");
