/*
 * Pascal-style runtime support in which every static read and write goes through the shared
 * CurrentIOSystem, so nothing works until init has set it to a console reader. A typed file is
 * used by calling Assign, then Rewrite, then Write, then Close, and each record is stored as
 * fixed-width Latin-1 string fields, each led by a length byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PABCSystem
{
public static class PABCSystem
{
public static bool IsConsoleApplication;
public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
public static IOSystem CurrentIOSystem;

public static void Write(object obj) => CurrentIOSystem.write(obj);

public static void Readln() => CurrentIOSystem.readln();

/// <summary>
/// Reads at most n characters and leaves the newline unread, so Readln is still needed to get to
/// the next line.
/// </summary>
public static void ReadShortString(ref string s, int n)
{
  s = "";
  while (s.Length < n && CurrentIOSystem.Peek() != -1 && CurrentIOSystem.Peek() != '\n')
  {
    s += CurrentIOSystem.read_symbol();
  }
}

public static void TypedFileInit(ref TypedFile f, Type type, int size, int[] fieldSizes)
{
  f = new TypedFile { type = type, size = size, fieldSizes = fieldSizes };
}

public static void Assign(TypedFile f, string name) => f.name = name;

public static void Rewrite(TypedFile f) => f.stream = File.Create(f.name);

public static void Close(TypedFile f) => f.stream.Close();

public static void Write(TypedFile f, object record)
{
  // The array starts zeroed, so the unused tail of each field, and any empty field, is written as
  // zeros.
  var bytes = new byte[f.size];
  var offset = 0;
  var fields = f.type.GetFields();
  for (var i = 0; i < fields.Length; i++)
  {
    var s = (string)fields[i].GetValue(record);
    // Each field slot is one length byte plus fieldSizes[i] bytes of text: with sizes {35, 35},
    // the text "City2" puts byte 5 at offset 36 and the next record starts at 72.
    bytes[offset] = (byte)s.Length;
    System.Text.Encoding.Latin1.GetBytes(s, 0, s.Length, bytes, offset + 1);
    offset += f.fieldSizes[i] + 1;
  }
  f.stream.Write(bytes);
}
}

public class TypedFile
{
public Type type;
public int size;
public int[] fieldSizes;
public string name;
public FileStream stream;
}

public class ConsoleIOSystem : IOSystem
{
private string line = "";
private int position;

public int Peek()
{
  // Fetches a new line only once the buffered one is used up; at end of input it returns -1 and
  // keeps the old line.
  if (position >= line.Length)
  {
    var next = Console.In.ReadLine();
    if (next == null)
    {
      return -1;
    }
    // The newline that ReadLine strips is put back so callers can detect line ends; a line ending
    // in \r\n also arrives ending in a single \n.
    line = next + "\n";
    position = 0;
  }
  return line[position];
}

public char read_symbol()
{
  var c = (char)Peek();
  position++;
  return c;
}

private string Take(Func<char, bool> wanted)
{
  var taken = "";
  while (Peek() != -1 && wanted((char)Peek()))
  {
    taken += read_symbol();
  }
  return taken;
}

private T Parse<T>() where T : IParsable<T>
{
  // Skips whitespace, including line ends, then parses the next token with the invariant culture,
  // so "2.5" reads the same under any locale.
  Take(char.IsWhiteSpace);
  return T.Parse(Take(c => !char.IsWhiteSpace(c)), CultureInfo.InvariantCulture);
}

public void Read(ref int x) => x = Parse<int>();
public void Read(ref double x) => x = Parse<double>();
public void Read(ref char x) => x = read_symbol();
public void Read(ref string x) => x = Take(c => c != '\n');
public void Read(ref byte x) => x = Parse<byte>();
public void Read(ref sbyte x) => x = Parse<sbyte>();
public void Read(ref short x) => x = Parse<short>();
public void Read(ref ushort x) => x = Parse<ushort>();
public void Read(ref uint x) => x = Parse<uint>();
public void Read(ref long x) => x = Parse<long>();
public void Read(ref ulong x) => x = Parse<ulong>();
public void Read(ref float x) => x = Parse<float>();
public void Read(ref bool x) => x = Parse<bool>();

public void readln()
{
  // Loads a line if none is buffered; moving position to the end then discards the rest of it,
  // including the newline.
  Peek();
  position = line.Length;
}

public void write(object obj) => Console.Write(obj);

public unsafe void write(void* p) => Console.Write((nint)p);

public void writeln() => Console.WriteLine();
}
}

namespace PABCSystem_implementation______
{
public static class PABCSystem_implementation______
{
public static void init() => PABCSystem.PABCSystem.CurrentIOSystem = new PABCSystem.ConsoleIOSystem();
}
}

namespace PABCExtensions_implementation______
{
public static class PABCExtensions_implementation______
{
public static void init()
{
}
}
}
