// Stands in for Easy Save 2's ES2Writer: values written in order, kept in memory until Save writes the file.
using System.Collections.Generic;

public class ES2Writer
{
	readonly string m_Path;
	readonly List<ES2File.Record> m_Records = new List<ES2File.Record>();

	ES2Writer(string path)
	{
		m_Path = path;
	}

	/// <summary>A writer for the file at path (relative to persistentDataPath); nothing is written before Save.</summary>
	public static ES2Writer Create(string path)
	{
		ES2File.FullPath(path);
		return new ES2Writer(path);
	}

	/// <summary>Adds the value after the ones written so far; it is read back by ES2Reader.Read of the same type.</summary>
	public void Write<T>(T param)
	{
		m_Records.Add(ES2File.MakeRecord(string.Empty, typeof(T), param));
	}

	/// <summary>Writes the file. With append the values go after those already in a readable file; without, they replace it.</summary>
	public void Save(bool append)
	{
		List<ES2File.Record> records = new List<ES2File.Record>();
		if (append && ES2.Exists(m_Path))
		{
			records.AddRange(ES2File.Load(m_Path));
		}
		records.AddRange(m_Records);
		ES2File.Store(m_Path, records);
		m_Records.Clear();
	}
}
