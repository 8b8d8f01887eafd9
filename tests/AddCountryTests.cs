/*
 * Runs AddCountry.Main in a temp folder on input made of a 40-character line, a blank line and 22
 * country/city pairs, and expects the pre-filled file to be replaced by 23 records of 72 bytes.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace AddCountry.Tests
{
public class AddCountryTests
{
[Fact]
public void MainWritesOneRecordPerPairAndReplacesTheFile()
{
  var folder = Directory.CreateTempSubdirectory().FullName;
  Directory.SetCurrentDirectory(folder);
  File.WriteAllText("Test countries ENG.txt", new string('x', 2000));
  var lines = Enumerable.Range(2, 22).SelectMany(i => new[] { "Country" + i, "City" + i });
  Console.SetIn(new StringReader(new string('L', 40) + "\r\n\r\n" + string.Join("\n", lines)));
  Console.SetOut(TextWriter.Null);

  AddCountry.Main();

  var bytes = File.ReadAllBytes("Test countries ENG.txt");
  Assert.Equal(23 * 72, bytes.Length);
  // Each record has two 35-character slots, so the first line is cut to 35 characters and the
  // blank line leaves byte 36 at zero.
  Assert.Equal(35, bytes[0]);
  Assert.Equal(new string('L', 35), System.Text.Encoding.Latin1.GetString(bytes, 1, 35));
  Assert.Equal(0, bytes[36]);
  Assert.Equal("\u0008Country2", System.Text.Encoding.Latin1.GetString(bytes, 72, 9));
  Assert.Equal("\u0005City2", System.Text.Encoding.Latin1.GetString(bytes, 108, 6));
}
}
}
