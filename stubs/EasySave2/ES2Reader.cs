// Stands in for Easy Save 2's ES2Reader: reads back, in order, the values an ES2Writer saved.
using System;
using System.Collections.Generic;

public class ES2Reader : IDisposable
{
	List<ES2File.Record> m_Records;
	int m_Next;

	ES2Reader(List<ES2File.Record> records)
	{
		m_Records = records;
	}

	/// <summary>
	/// Opens the file at path (relative to persistentDataPath) and reads it whole, so no file stays open.
	/// A missing file throws FileNotFoundException, a damaged or truncated one ES2FileException.
	/// </summary>
	public static ES2Reader Create(string path)
	{
		return new ES2Reader(ES2File.Load(path));
	}

	/// <summary>
	/// The next value. It throws ES2FileException when the file holds no more values or the next one was
	/// written as another type, and ObjectDisposedException after Dispose.
	/// </summary>
	public T Read<T>()
	{
		if (m_Records == null) throw new ObjectDisposedException("ES2Reader");
		if (m_Next >= m_Records.Count) throw new ES2FileException("read past the last value (" + m_Records.Count + " values)");
		ES2File.Record record = m_Records[m_Next];
		if (record.type != typeof(T))
		{
			throw new ES2FileException("value " + m_Next + " was written as " + record.type.Name + ", read as " + typeof(T).Name);
		}
		m_Next++;
		return (T)record.value;
	}

	public void Dispose()
	{
		m_Records = null;
	}
}
