// A stand-in for the minimap asset's item component (third-party, served by no registry): only
// what the game calls.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    /// <summary>Takes the item off the minimap.</summary>
    public void DestroyItem(bool immediate)
    {
        Destroy(this);
    }
}
