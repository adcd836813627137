/*
 * Loads the language file named by the first argument for the culture in the second, then prints
 * the load flag and five loaded strings.
 */
using System;
using BRITETO.Printer;

GlobalLangVar.LangDllFile = args[0];
// False means LangDllFile named no file, and the program exits with code 1.
if (!GlobalLangVar.LoadLangDll(args[1]))
{
	Console.Error.WriteLine("The language file could not be loaded: " + args[0]);
	return 1;
}
Console.WriteLine("LangDllHLoadIs: " + GlobalLangVar.LangDllHLoadIs);
Console.WriteLine("SCmn_ResourceMine_SettingsSuccess: " + GlobalLangVar.SCmn_ResourceMine_SettingsSuccess);
Console.WriteLine("SLang_Pos_00010001_11: " + GlobalLangVar.SLang_Pos_00010001_11);
Console.WriteLine("SLang_Pos_00010001_12: " + GlobalLangVar.SLang_Pos_00010001_12);
Console.WriteLine("SLang_All_00221215_01: " + GlobalLangVar.SLang_All_00221215_01);
Console.WriteLine("SLang_Handshaking_CTS: " + GlobalLangVar.SLang_Handshaking_CTS);
return 0;
