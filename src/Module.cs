/*
 * Declares native Windows entry points so managed code can call them: loading a library by name,
 * setting the default printer, and print-job functions from printtolib.dll that take a printer
 * name, return job ids and report a job's status.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using System.Security.Cryptography;

internal class Module {

	/// <summary>
	/// SetLastError keeps the Win32 error code so callers can read it with
	/// Marshal.GetLastWin32Error after a failed call.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "LoadLibrary", SetLastError = true, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
	public static extern int LoadLibrary(string Name);
	[DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter", SetLastError = true, CharSet = CharSet.Auto)]
	public static extern bool SetDefaultPrinter(string Name);
	/// <summary>
	/// Cdecl must match how printtolib.dll exports these functions, since a mismatch unbalances the
	/// call stack.
	/// </summary>
	[DllImport("printtolib.dll", EntryPoint = "JobStatus", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
	public static extern int JobStatus(uint jobid);
	[DllImport("printtolib.dll", EntryPoint = "EndGetJobId", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
	public static extern int EndGetJobId();
	[DllImport("printtolib.dll", EntryPoint = "GetJobId", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
	public static extern int GetJobId();
	[DllImport("printtolib.dll", EntryPoint = "StartGetJobId", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
	public static extern int StartGetJobId(string printer);
}
