/*
 * Shapes a tile's collider can take, with None meaning no collider.
 */
namespace TileEditor {
	public enum CollisionType
	{
		None,
		Box,
		Polygon,
		Circle
	}
}
