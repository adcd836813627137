using System.IO;
using System.Reflection;
using System.Text;

namespace BRITETO.Printer
{
	public partial class GlobalLangVar
	{
		/// <summary>
		/// Loads LangDllFile into this class's fields: one FieldName=Text a line, split at the first '='.
		/// A name that is exactly that of a public static string field gets the text; any other line
		/// is skipped. Returns true without reading when this culture is loaded already, and false,
		/// changing nothing, when LangDllFile is "" or names no file.
		/// </summary>
		public static bool LoadLangDll(string culture)
		{
			if (LangDllHLoadIs && culture == _MY_CurCulture)
				return true;
			if (!File.Exists(LangDllFile))
				return false;
			foreach (string line in File.ReadAllLines(LangDllFile, Encoding.UTF8))
			{
				int eq = line.IndexOf('=');
				if (eq < 0)
					continue;
				FieldInfo field = typeof(GlobalLangVar).GetField(line.Substring(0, eq), BindingFlags.Public | BindingFlags.Static);
				if (field != null && field.FieldType == typeof(string))
					field.SetValue(null, line.Substring(eq + 1));
			}
			_MY_CurCulture = culture;
			LangDllHLoadIs = true;
			return true;
		}
	}
}
