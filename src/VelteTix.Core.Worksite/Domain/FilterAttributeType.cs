/*
 * Filter attribute modes with explicit values, one through four.
 */
namespace VelteTix.Core.Worksite.Domain {
	public enum FilterAttributeType : int {
		Id = 1,
		FullName = 2,
		Both = 3,
		ExactMatch = 4
	}
}
