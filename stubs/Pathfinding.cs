// Plain stand-in for the pathfinding library: only what AIPathSerializer calls.
using System.Text;
using UnityEngine;
namespace Pathfinding;
public class AstarPath : MonoBehaviour
{
    public static AstarPath active;
    public AstarData data = new();
    private void Awake() => active = this;
}
public class AstarData
{
    /// <summary>
    /// The library keeps NavGraph objects here; this stub keeps a plain string.
    /// </summary>
    public string graphs;
    public byte[] SerializeGraphs() => Encoding.UTF8.GetBytes(graphs);
    public void DeserializeGraphs(byte[] bytes) => graphs = Encoding.UTF8.GetString(bytes);
}
public class Seeker : MonoBehaviour
{
    public AstarPath astar;
    private void Awake() => astar = AstarPath.active;
}
public class AIBase : MonoBehaviour
{
    public Seeker seeker;
    public bool waitingForPath;
    private void Awake() => seeker = GetComponent<Seeker>();
    private void CancelCurrentPathRequest() => waitingForPath = false;
}
