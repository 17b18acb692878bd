/*
 * Stores each tile's CollisionType in a field the Inspector doesn't show.
 */
using UnityEngine;

namespace TileEditor
{
    // タイルの基本クラスとなる
    public class Tile : MonoBehaviour
    {
        [HideInInspector] public CollisionType Collision;
    }
}
