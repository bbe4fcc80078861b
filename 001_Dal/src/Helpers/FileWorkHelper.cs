/*
 * Copies a source file to a uniquely named .tmp file in the system temp folder, marks the copy
 * Temporary and returns its path; any failure becomes InvalidCreateTemporaryFileException.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

using Dal.Exceptions;
using Dal.Properties;

namespace Dal.Helpers
{
	public static class FileWorkHelper
	{
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[NotNull]
		public static string CreateTemporaryFile([NotNull] string sourceFile)
		{
			try
			{
				string filePath = Path.Combine(Path.GetTempPath(),
					string.Format("GeologData_{0}.tmp", Guid.NewGuid()));

				File.Copy(sourceFile, filePath);
				File.SetAttributes(filePath, FileAttributes.Temporary);

				return filePath;
			}
			catch (Exception)
			{
				// Whatever went wrong, the caller sees only this exception with the localized
				// message, and no inner exception is attached.
				throw new InvalidCreateTemporaryFileException(Resources.InvalidCreateTemporaryFile);
			}
		}
	}
}
