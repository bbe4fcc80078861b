/*
 * Reads and writes one BaseOptions-derived object as XML with DataContractSerializer, at a path
 * that SetFilePath must set first. Load falls back to fresh defaults when the file is absent or
 * unreadable, or its version differs. Save does nothing when no data or path is set, and it
 * swallows any failure.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Options.Properties;

namespace Options
{
	public sealed class OptionsSerializer<T> where T: BaseOptions, new()
	{
		public T Data { get; private set; }
		private string _filePath;

		private readonly DataContractSerializer _serializer = new DataContractSerializer(typeof(T));

		public void SetFilePath(string value)
		{
			_filePath = value;
		}

		public void SetDefault()
		{
			Data = new T();
			Data.UpdateVersion();
		}

		public void Load()
		{
			if (string.IsNullOrEmpty(_filePath) || !File.Exists(_filePath))
			{
				SetDefault();
				return;
			}

			try
			{
				using (FileStream fs = File.Open(_filePath, FileMode.Open))
				{
					Data = _serializer.ReadObject(fs) as T;
				}
			}
			catch (Exception)
			{
				SetDefault();
			}

			// Covers a null result and a file saved under a different LocalVersion; SetDefault
			// stamps the new object with the current version.
			if (Data == null || Data.IsVersionChanged)
				SetDefault();
		}

		public void Save()
		{
			if (Data == null)
				return;

			if (string.IsNullOrEmpty(_filePath))
				return;

			try
			{
				string directory = Path.GetDirectoryName(_filePath);
				if (string.IsNullOrEmpty(directory))
				{
					throw new InvalidOperationException(Resources.NotSpecifiedDirectorySettings);
				}

				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}

				using (FileStream fs = File.Open(_filePath, FileMode.Create))
				{
					_serializer.WriteObject(fs, Data);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
