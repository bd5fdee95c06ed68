// Stands in for Easy Save 2's file format: the layout both ES2Writer and ES2Reader use for a save file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// A save file is self-describing binary (little-endian):
///   "ES2S", format version (byte), record count (int32),
///   then each record: tag (string), type name (string), value.
/// Strings are length-prefixed UTF-8 (a leading bool says whether the string is null).
/// Enums are stored under their full type name with their underlying number.
/// A file that is short, too long, of another format or holds an unknown type name throws ES2FileException.
/// </summary>
internal static class ES2File
{
	const string kMagic = "ES2S";
	const byte kVersion = 1;

	internal sealed class Record
	{
		public string tag;
		public Type type;
		public object value;
	}

	static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>
	{
		{ "bool", typeof(bool) }, { "byte", typeof(byte) }, { "sbyte", typeof(sbyte) },
		{ "short", typeof(short) }, { "ushort", typeof(ushort) }, { "int", typeof(int) },
		{ "uint", typeof(uint) }, { "long", typeof(long) }, { "ulong", typeof(ulong) },
		{ "float", typeof(float) }, { "double", typeof(double) }, { "char", typeof(char) },
		{ "string", typeof(string) },
	};

	/// <summary>A path relative to persistentDataPath, as the callers give it ("WR_SaveFile_Main.dat").</summary>
	public static string FullPath(string path)
	{
		if (string.IsNullOrEmpty(path)) throw new ArgumentException("ES2: empty path");
		if (Path.IsPathRooted(path)) return path;
		return Path.Combine(Application.persistentDataPath, path);
	}

	static string NameOf(Type type)
	{
		foreach (KeyValuePair<string, Type> pair in s_Types)
		{
			if (pair.Value == type) return pair.Key;
		}
		if (type.IsEnum) return type.FullName;
		throw new NotSupportedException("ES2: cannot save values of type " + type.FullName);
	}

	static Type TypeOf(string name)
	{
		Type type;
		if (s_Types.TryGetValue(name, out type)) return type;
		foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			type = assembly.GetType(name, false);
			if (type != null && type.IsEnum) return type;
		}
		throw new ES2FileException("unknown value type '" + name + "'");
	}

	public static Record MakeRecord(string tag, Type type, object value)
	{
		NameOf(type);	// refuses a type the format cannot hold, at Write time
		Record record = new Record();
		record.tag = tag ?? string.Empty;
		record.type = type;
		record.value = value;
		return record;
	}

	static void WriteString(BinaryWriter w, string s)
	{
		w.Write(s != null);
		if (s != null) w.Write(s);
	}

	static string ReadString(BinaryReader r)
	{
		return r.ReadBoolean() ? r.ReadString() : null;
	}

	static void WriteValue(BinaryWriter w, Type type, object value)
	{
		if (type.IsEnum)
		{
			type = Enum.GetUnderlyingType(type);
			value = Convert.ChangeType(value, type);
		}
		switch (Type.GetTypeCode(type))
		{
			case TypeCode.Boolean: w.Write((bool)value); break;
			case TypeCode.Byte: w.Write((byte)value); break;
			case TypeCode.SByte: w.Write((sbyte)value); break;
			case TypeCode.Int16: w.Write((short)value); break;
			case TypeCode.UInt16: w.Write((ushort)value); break;
			case TypeCode.Int32: w.Write((int)value); break;
			case TypeCode.UInt32: w.Write((uint)value); break;
			case TypeCode.Int64: w.Write((long)value); break;
			case TypeCode.UInt64: w.Write((ulong)value); break;
			case TypeCode.Single: w.Write((float)value); break;
			case TypeCode.Double: w.Write((double)value); break;
			case TypeCode.Char: w.Write((ushort)(char)value); break;
			case TypeCode.String: WriteString(w, (string)value); break;
			default: throw new NotSupportedException("ES2: cannot save values of type " + type.FullName);
		}
	}

	static object ReadValue(BinaryReader r, Type type)
	{
		Type stored = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
		object value;
		switch (Type.GetTypeCode(stored))
		{
			case TypeCode.Boolean: value = r.ReadBoolean(); break;
			case TypeCode.Byte: value = r.ReadByte(); break;
			case TypeCode.SByte: value = r.ReadSByte(); break;
			case TypeCode.Int16: value = r.ReadInt16(); break;
			case TypeCode.UInt16: value = r.ReadUInt16(); break;
			case TypeCode.Int32: value = r.ReadInt32(); break;
			case TypeCode.UInt32: value = r.ReadUInt32(); break;
			case TypeCode.Int64: value = r.ReadInt64(); break;
			case TypeCode.UInt64: value = r.ReadUInt64(); break;
			case TypeCode.Single: value = r.ReadSingle(); break;
			case TypeCode.Double: value = r.ReadDouble(); break;
			case TypeCode.Char: value = (char)r.ReadUInt16(); break;
			case TypeCode.String: value = ReadString(r); break;
			default: throw new ES2FileException("unreadable value type " + type.FullName);
		}
		return type.IsEnum ? Enum.ToObject(type, value) : value;
	}

	public static byte[] Encode(List<Record> records)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			using (BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8, true))
			{
				w.Write(Encoding.ASCII.GetBytes(kMagic));
				w.Write(kVersion);
				w.Write(records.Count);
				foreach (Record record in records)
				{
					w.Write(record.tag);
					w.Write(NameOf(record.type));
					WriteValue(w, record.type, record.value);
				}
			}
			return stream.ToArray();
		}
	}

	public static List<Record> Decode(byte[] bytes)
	{
		try
		{
			using (BinaryReader r = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8))
			{
				if (Encoding.ASCII.GetString(r.ReadBytes(kMagic.Length)) != kMagic) throw new ES2FileException("not an ES2 save file");
				if (r.ReadByte() != kVersion) throw new ES2FileException("unknown save format version");
				int count = r.ReadInt32();
				if (count < 0) throw new ES2FileException("bad record count");
				List<Record> records = new List<Record>();
				for (int i = 0; i < count; i++)
				{
					Record record = new Record();
					record.tag = r.ReadString();
					record.type = TypeOf(r.ReadString());
					record.value = ReadValue(r, record.type);
					records.Add(record);
				}
				if (r.BaseStream.Position != r.BaseStream.Length) throw new ES2FileException("trailing bytes after the last record");
				return records;
			}
		}
		catch (EndOfStreamException e)
		{
			throw new ES2FileException("file is truncated", e);
		}
		catch (FormatException e)
		{
			throw new ES2FileException("file is damaged", e);
		}
	}

	public static List<Record> Load(string path)
	{
		return Decode(File.ReadAllBytes(FullPath(path)));
	}

	public static void Store(string path, List<Record> records)
	{
		string full = FullPath(path);
		string dir = Path.GetDirectoryName(full);
		if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
		// Written beside and moved in, so a failed write leaves the old file whole.
		string temp = full + ".tmp";
		File.WriteAllBytes(temp, Encode(records));
		File.Move(temp, full, true);
	}
}

/// <summary>A save file that is damaged, truncated, or read past its end or by the wrong type.</summary>
public class ES2FileException : IOException
{
	public ES2FileException(string message) : base("ES2: " + message) { }
	public ES2FileException(string message, Exception inner) : base("ES2: " + message, inner) { }
}
