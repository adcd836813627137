/*
 * Tests LoadLangDll by writing temporary language files, pointing LangDllFile at them and
 * comparing snapshots of GlobalLangVar's public static strings. The load state is static and
 * shared, so each test passes its own culture name to get past the already-loaded shortcut.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BRITETO.Printer;
using Xunit;

namespace BRITETO.Printer.Tests
{
	public class LoadLangDllTests
	{
		static string WriteFile(params string[] lines)
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, lines);
			return path;
		}

		/// <summary>
		/// Leaves out LangDllFile, which the tests overwrite themselves and which would otherwise
		/// always show as changed.
		/// </summary>
		static Dictionary<string, string> Fields() =>
			typeof(GlobalLangVar).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(f => f.FieldType == typeof(string) && f.Name != nameof(GlobalLangVar.LangDllFile))
				.ToDictionary(f => f.Name, f => (string)f.GetValue(null));

		[Fact]
		public void LoadFillsExactlyTheNamedFields()
		{
			// The unknown name and the line without '=' must leave every field unchanged.
			GlobalLangVar.LangDllFile = WriteFile(
				"SLang_Pos_00010001_11=Print",
				"SLang_Pos_00010001_12=a=b",
				"SLang_All_00221215_01=Save",
				"NotAField=x",
				"no equals sign");
			var before = Fields();

			Assert.True(GlobalLangVar.LoadLangDll("test-fill"));

			// Sorted so the order matches the expected array.
			var changed = Fields().Where(f => f.Value != before[f.Key]).Select(f => f.Key).OrderBy(n => n);
			Assert.Equal(new[] { "SLang_All_00221215_01", "SLang_Pos_00010001_11", "SLang_Pos_00010001_12" }, changed);
			Assert.Equal("Print", GlobalLangVar.SLang_Pos_00010001_11);
			// The split is at the first '=' only, so later '=' signs stay in the text.
			Assert.Equal("a=b", GlobalLangVar.SLang_Pos_00010001_12);
			Assert.Equal("Save", GlobalLangVar.SLang_All_00221215_01);
			Assert.Equal("", GlobalLangVar.SLang_Pos_00020001_11);
			Assert.True(GlobalLangVar.LangDllHLoadIs);
		}

		[Fact]
		public void SameCultureIsNotReadAgain()
		{
			GlobalLangVar.LangDllFile = WriteFile("SLang_Pos_00030001_11=first");
			Assert.True(GlobalLangVar.LoadLangDll("test-same"));
			// A reload with the same culture must return true without reading this new content.
			File.WriteAllLines(GlobalLangVar.LangDllFile, new[] { "SLang_Pos_00030001_11=second" });

			Assert.True(GlobalLangVar.LoadLangDll("test-same"));
			Assert.Equal("first", GlobalLangVar.SLang_Pos_00030001_11);
			// A different culture skips the shortcut and reads the rewritten file.
			Assert.True(GlobalLangVar.LoadLangDll("test-other"));
			Assert.Equal("second", GlobalLangVar.SLang_Pos_00030001_11);
		}

		[Fact]
		public void NoFileLoadsNothing()
		{
			var before = Fields();
			bool loaded = GlobalLangVar.LangDllHLoadIs;

			// An empty path and a missing file both fail the existence check, so neither call may
			// change a field or the loaded flag.
			GlobalLangVar.LangDllFile = "";
			Assert.False(GlobalLangVar.LoadLangDll("test-none"));
			GlobalLangVar.LangDllFile = Path.Combine(Path.GetTempPath(), "no-such-language-file.txt");
			Assert.False(GlobalLangVar.LoadLangDll("test-none"));

			Assert.Equal(before, Fields());
			Assert.Equal(loaded, GlobalLangVar.LangDllHLoadIs);
		}
	}
}
