/*
 * Maps WorkspaceSearchAttributes values onto the IManage folder and profile attribute enums by
 * member name. Each method puts a prefix before the value's name, parses the result
 * case-insensitively, and throws ArgumentOutOfRangeException for values outside the set it
 * accepts.
 */
namespace VelteTix.Worksite.Converters
{
	using System;

	using Domain;

	using IManage;

	internal static class EnumConverters
	{
		/// <summary>
		/// These are the inclusive integer bounds of the WorkspaceSearchAttributes values that
		/// ToProfileAttributeId accepts; any value outside 7 through 38 throws instead of being
		/// parsed.
		/// </summary>
		private const int FirstProfileAttribute = 7;
		private const int LastProfileAttribute = 38;

		public static imFolderAttributeID ToFolderAttributeId(this WorkspaceSearchAttributes attrib)
		{
			switch (attrib)
			{
				case WorkspaceSearchAttributes.Id:
				case WorkspaceSearchAttributes.Name:
				case WorkspaceSearchAttributes.Description:
				case WorkspaceSearchAttributes.Owner:
				case WorkspaceSearchAttributes.SubType:
				case WorkspaceSearchAttributes.Type:
					// Builds the folder enum name from the attribute name, so Name becomes
					// imFolderName; Enum.Parse throws ArgumentException if no member has that
					// name.
					return (imFolderAttributeID)
					       Enum.Parse(typeof (imFolderAttributeID), string.Format("imFolder{0}", attrib), true);
			}

			throw new ArgumentOutOfRangeException("attrib", attrib,
				"WorkspaceSearchAttributes value does not fall within the expected range.");
		}

		public static imProfileAttributeID ToProfileAttributeId(this WorkspaceSearchAttributes attrib)
		{
			if ((int) attrib >= FirstProfileAttribute
			    && (int) attrib <= LastProfileAttribute)
			{
				return (imProfileAttributeID) Enum.Parse(typeof (imProfileAttributeID), string.Format("im{0}", attrib), true);
			}

			throw new ArgumentOutOfRangeException("attrib", attrib,
				"WorkspaceSearchAttributes value does not fall within the expected range.");
		}
	}
}
