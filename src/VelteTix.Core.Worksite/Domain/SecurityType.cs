/*
 * Visibility levels, each pinned to an explicit, non-sequential integer value.
 */
namespace VelteTix.Core.Worksite.Domain {
	public enum SecurityType : int {
		Private = 88,
		Public = 80,
		View = 86
	}
}
