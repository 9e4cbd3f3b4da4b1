using Pathfinding;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class AIPathSerializer : MonoBehaviour, ISerializationCallbackReceiver
{
    private byte[] bytes;

    /// <summary>
    /// Public, so Unity keeps it across reloads. The first OnEnable only sets it, and every later
    /// OnEnable after a reload runs the re-initialisation.
    /// </summary>
    public bool recompiled;

    [System.NonSerialized] private bool enabledSinceReload;

    /// <summary>Re-initialises the pathfinding components when enabled again after a recompilation.</summary>
    public void OnEnable()
    {
        if (recompiled && !enabledSinceReload)
        {
            //Get the AstarPath single instance.
            AstarPath ap = GetComponent<AstarPath>();
            //Get the Awake method.
            MethodInfo awakeAStar = typeof(AstarPath).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance);
            //Invoke it.
            awakeAStar.Invoke(ap, null);

            // Re-run Awake on all seekers
            var seekerAwake = typeof(Seeker).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var seeker in FindObjectsOfType<Seeker>())
            {
                seekerAwake.Invoke(seeker, null);
            }

            var aiAwake = typeof(AIBase).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance);
            var cancelActiveRequests = typeof(AIBase).GetMethod("CancelCurrentPathRequest", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var aiBase in FindObjectsOfType<AIBase>())
            {
                aiAwake.Invoke(aiBase, null);
                // Runs after Awake so that path requests pending from before the reload are
                // dropped.
                cancelActiveRequests.Invoke(aiBase, null);
            }
        }

        recompiled = enabledSinceReload = true;
    }

    void ISerializationCallbackReceiver.OnBeforeSerialize()
    {
        // Graphs are captured only while bytes is null, so the first snapshot is reused by every
        // later serialisation.
        if (bytes == null && AstarPath.active) bytes = AstarPath.active.data.SerializeGraphs();
    }

    void ISerializationCallbackReceiver.OnAfterDeserialize()
    {
        // Restores graphs only when a snapshot exists and an active AstarPath is present.
        if (bytes != null && AstarPath.active) AstarPath.active.data.DeserializeGraphs(bytes);
    }
}
