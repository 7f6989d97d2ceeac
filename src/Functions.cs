/*
 * Collects static helpers: appending timestamped lines to a log file, shifting strings reversibly
 * by a key, locating and creating the settings folder, building error text from exception chains,
 * joining filter expressions, detecting the platform and testing loosely typed values. The only
 * state the methods share is the cached help path and the RunFromVisualStudio flag, which widens
 * stack-trace output in GetFullErrorMessage.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

public static class Functions
{
	public static async Task AddToLogAsync(string logFile, string logStatus)
    {
		// Each line is written as UTF-16 through Encoding.Unicode, with no byte-order mark.
		// FileMode.Append creates the file if it is missing.
		byte[] encodedText = Encoding.Unicode.GetBytes(DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss: ") + logStatus + Environment.NewLine);
		
		using (FileStream sourceStream = new FileStream(logFile,
            FileMode.Append, FileAccess.Write, FileShare.ReadWrite,
            bufferSize: 4096, useAsync: true))
        {
            await sourceStream.WriteAsync(encodedText, 0, encodedText.Length);
        };
    }

	/// <summary>
	/// Inverse of EncodeString when given the same secret: each character code has the matching
	/// secret code subtracted.
	/// </summary>
	public static string DecodeString(string encodedString, string secret)
	{
		if (string.IsNullOrEmpty(encodedString))
			return "";
		// Doubles the secret until it covers the input; a 5-char input with a 2-char secret grows
		// the secret to 8 characters and uses the first 5.
		while (secret.Length < encodedString.Length)
			secret += secret;
		List<char> encoded = encodedString.ToList();
		for (int i = 0; i < encodedString.Length; i++)
		{
			encoded[i] -= secret[i];
		}
		return string.Join ("", encoded);
	}

	/// <summary>
	/// Adds the secret's character codes position by position. For example 'A' (65) with secret 'b'
	/// (98) gives code 163, and DecodeString subtracts 98 to get 65 back. In an unchecked context,
	/// sums past 65535 wrap around, and decoding undoes the wrap.
	/// </summary>
	public static string EncodeString(string plainText, string secret)
	{
		if (string.IsNullOrEmpty(plainText))
			return "";
		while (secret.Length < plainText.Length)
			secret += secret;
		List<char> encoded = plainText.ToList();
		for (int i = 0; i < plainText.Length; i++)
		{
			encoded[i] += secret[i];
		}
		return string.Join("", encoded);
	}

	/// <summary>
	/// Processes named sc, sps or sb keep Settings beside their binary, and any other process uses
	/// a Settings folder one level up. Either way GetFolder creates the folder if it is absent.
	/// </summary>
	public static string GetSettingsFolder()
	{
		string exeName = GetExeName();
		if (exeName == "sc" || exeName == "sps" || exeName == "sb")
		{
			return GetFolder(GetExePath() + "\\Settings");
		}
		else
		{
			return GetFolder(GetExePath() + "\\..\\Settings");
		}
	}

	public static string GetExeName()
	{
		return System.Diagnostics.Process.GetCurrentProcess().ProcessName;
	}

	public static string GetFolder(string directoryName)
	{
		if (Directory.Exists(directoryName))
			return Path.GetFullPath(directoryName);
		Directory.CreateDirectory(directoryName);
		return Path.GetFullPath(directoryName);
	}

	public static string GetExePath()
	{
		return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
	}

	internal static string helpNamespace = null;
	internal static string GetHelpNamespace()
	{
		if (helpNamespace == null)
			helpNamespace = System.IO.Path.GetFullPath(System.Windows.Forms.Application.StartupPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".chm");
		return helpNamespace;
	}

	/// <summary>
	/// An AggregateException is expanded through the collection overload. Otherwise the message and
	/// then each InnerException's message are joined by newlines.
	/// </summary>
	public static string GetFullErrorMessage(this Exception ex, bool includeStack = true)
    {
		if (ex is AggregateException)
			return (ex as AggregateException).InnerExceptions.GetFullErrorMessage(includeStack);
		List<string> messages = new List<string>();
		messages.Add(ex.Message);
		// Stack traces are added only when the runtime major version is 4 and either includeStack
		// or RunFromVisualStudio is true.
		bool includeStackHere = !IsNetCore() && (includeStack || RunFromVisualStudio);
		if (!string.IsNullOrEmpty(ex.StackTrace) && includeStackHere)
			messages.Add("STACK TRACE" + Environment.NewLine + ex.StackTrace);

		Exception innerEx = ex.InnerException;
		while (innerEx != null)
		{
			messages.Add(innerEx.Message);
			if (messages.Any() && !string.IsNullOrEmpty(innerEx.StackTrace) && includeStackHere)
				messages.Add("STACK TRACE" + Environment.NewLine + innerEx.StackTrace);
			innerEx = innerEx.InnerException;
		}
		return string.Join(Environment.NewLine, messages);
	}

	public static string GetFullErrorMessage(this ICollection<Exception> lEx, bool includeStack = true)
    {
		List<string> messages = new List<string>();

		foreach (Exception ex in lEx)
        {
			messages.Add(ex.GetFullErrorMessage(includeStack));
		}
		return string.Join(Environment.NewLine, messages);
	}


	public static bool RunFromVisualStudio { get; set; } = false;

	public static bool IsNetCore() { return System.Environment.Version.Major != 4; }

	public static string CompuneFiltru(string filtru1, string filtru2, string operatorConcatenare)
	{
		// For example ("A=1 OR B=2", "C=3", null) yields "(A=1 OR B=2) AND C=3", and with operator
		// "or", ("A=1", "B=2") yields "(A=1) or (B=2)". An empty first filter returns the second
		// as is.
		string reprezFiltru = filtru1;
		if (operatorConcatenare == null || operatorConcatenare == string.Empty)
			operatorConcatenare = "AND";

		if (filtru1 == string.Empty || filtru1 == null)
		{
			reprezFiltru = filtru2;
		}
		else if (filtru2 != string.Empty && filtru2 != null)
		{

			//Punem automat paranteze la filtru daca are si operatorul sau si este diferit de concatenare
			if (operatorConcatenare.ToLower() == "or")
			{
				filtru1 = "(" + filtru1 + ")";
				filtru2 = "(" + filtru2 + ")";
			}
			else
			{
				// The split finds OR or or anywhere in the text, so "A=1 OR B=2" gives two pieces
				// and gets brackets, while "A=1" stays bare.
				if (filtru1.Split(new string[] { "OR", "or" }, StringSplitOptions.RemoveEmptyEntries).Length >= 2)
					filtru1 = "(" + filtru1 + ")";
				if (filtru2.Split(new string[] { "OR", "or" }, StringSplitOptions.RemoveEmptyEntries).Length >= 2)
					filtru2 = "(" + filtru2 + ")";
			}

			reprezFiltru = filtru1 + " " + operatorConcatenare + " " + filtru2;
		}
		return reprezFiltru;

	}

	public static bool IsLinux()
	{
        try
        {
			// Unix, MacOSX and value 128 return true. On any other platform the result is true
			// unless the target framework name contains ".NETFramework", and any exception gives
			// false.
			switch (Environment.OSVersion.Platform)
			{
				case PlatformID.Unix:
				case PlatformID.MacOSX:
				case (PlatformID)128:
					return true;
				default:
					return AppDomain.CurrentDomain.SetupInformation.TargetFrameworkName.Contains(".NETFramework") == false;
			}
		}
		catch
        {
			return false;
        }
	}

	internal static string[] digits = new string[] { "zero", "unu", "doi", "trei", "patru", "cinci", "sase", "sapte", "opt", "noua" };

	public static bool IsNullOrEmpty(this object value)
	{
		// Null, DBNull, or text that is blank after trimming counts as empty; "  " is empty, "0"
		// is not.
		return IsNullOrDBNull(value) || value.ToString().Trim() == string.Empty;
	}


	public static bool IsNullOrDBNull(this object value)
    {
		return value == null || value == DBNull.Value;
    }

   
   public static bool ParseBoolObject(this object obj)
    {
		// Trimmed "true", "1" or "da", in any case, give true; anything else, including null,
		// gives false.
		return obj != null && (obj.ToString().Trim().ToLower() == "true" || obj.ToString().Trim() == "1" || obj.ToString().Trim().ToLower() == "da");
    }


	public static Control _lastFocusControl = null;
	internal const int SRC = 0xCC0020;
	private static bool _keyboardPresent;
	private static bool _searchedForKeyboard;


}
