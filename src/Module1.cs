/*
 * Declares the static startup and shutdown state and the native functions this mixed managed and
 * native program calls. These include Win32, C runtime, C++ library, ATL and MFC routines, plus
 * the application's own engine functions for projects, connections, views and reports. The fields
 * track setup phases, an app-domain exit list and its lock, each held at a fixed address so native
 * code can keep pointers to them. DllImport declarations pass through the interop marshaler. Those
 * marked only MethodImpl(Unmanaged | PreserveSig) are native code in this image and are called
 * exactly as declared. No method has a managed body, so results, ownership and lifetimes follow
 * the native contracts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its whole lifetime. A native
	/// pointer taken to it therefore stays valid, even though the managed heap may move other data.
	/// The same holds for each field below that carries the attribute.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	/// <summary>
	/// One of four b.Progress.State fields, each named for a separate setup step. As value-type
	/// statics they start at the default value of that type until something assigns them.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State vtablesInitState;

	/// <summary>
	/// A static bool, and statics exist once per application domain. Each domain that loads this
	/// code therefore has its own copy of this flag rather than sharing one.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static b.Progress.State nativeInitState;

	/// <summary>
	/// Kept as an int beside initialized rather than as a bool. Native code writing through a fixed
	/// pointer can then treat it as a plain 32-bit integer.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	[FixedAddressValueType]
	internal static b.Progress.State perProcessInitState;

	[FixedAddressValueType]
	internal static b.Progress.State perAppDomainInitState;

	/// <summary>
	/// Size value kept next to the begin and end pointers that delimit the app-domain exit list.
	/// Code changing one of the three must keep the others consistent.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Points at an array of parameterless function pointers, not managed delegate objects. The
	/// garbage collector neither tracks these slots nor keeps their targets alive.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Subtracting __onexitbegin_app_domain from this pointer yields a count of elements, not
	/// bytes. With 4-byte pointers, addresses 0x1000 and 0x1010 differ by 4 entries.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Declared as void*, so its layout is known only to the native side, and managed code has
	/// nothing to dereference it as.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* exitLock;

	/// <summary>
	/// An int kept beside exitLock and fixed in place, so native code can change it through a
	/// pointer without the runtime relocating it.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitLockRefCount;

	/// <summary>
	/// Win32 DecodePointer reverses EncodePointer within the same process; a pointer stored in
	/// encoded form must pass through here before it is called or dereferenced.
	/// ReliabilityContract(WillNotCorruptState, Success) lets it be called inside constrained
	/// execution regions, where cleanup must not fail. SuppressUnmanagedCodeSecurity skips the
	/// stack walk for unmanaged-code permission on each call.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* Ptr);

	/// <summary>
	/// A Cdecl C runtime export taking no arguments and returning a void*. Under Cdecl the caller
	/// removes arguments from the stack. SecurityCritical limits callers to security-critical code
	/// under the transparency model.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	/// <summary>
	/// Encoding is specific to the running process, so an encoded value must not be stored on disk
	/// or handed to another process; only DecodePointer in the same process turns it back.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// This declaration has no DllImport. MethodImplOptions.Unmanaged says the body is native code
	/// in this same image, and PreserveSig passes the uint result straight back. STAThread puts the
	/// calling thread in a single-threaded COM apartment when this method is the program's entry
	/// point.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[STAThread]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern uint _WinMainCRTStartup();

	/// <summary>
	/// Returns a Win32 error code, 0 on success, rather than a BOOL. SetLastError = true makes the
	/// marshaler save the thread's last error right after the call, but registry functions report
	/// failure through the return value instead.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int RegCloseKey(HKEY__* p0);

	/// <summary>
	/// Appends a backslash in place only if the path lacks one: "C:\data" becomes "C:\data\", while
	/// "C:\data\" is unchanged. The buffer needs room for one more character, and the result is
	/// null when the path is already too long to extend.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* PathAddBackslashA(sbyte* p0);

	/// <summary>
	/// Strips one trailing backslash in place, so "C:\data\" becomes "C:\data". A drive root such
	/// as "C:\" keeps its slash, and the returned pointer points into the same buffer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe sbyte* PathRemoveBackslashA(sbyte* p0);

	/// <summary>
	/// A null p0 means the running executable. p2 is the buffer size in characters, and the result
	/// is the count copied without the terminator. A return equal to p2 therefore signals
	/// truncation: a 300-character path written into a 260-character buffer returns 260.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Resolves "." and ".." segments, so "C:\a\.\b\..\c" becomes "C:\a\c". p0 is the destination
	/// and must hold at least MAX_PATH characters; p1 is the source. A nonzero result means
	/// success.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int PathCanonicalizeA(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Fills four out values for an open key: the number of subkeys, the longest subkey name, the
	/// number of values and the longest value name. Any of the out pointers may be null when that
	/// figure is not needed.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SHQueryInfoKeyA(HKEY__* p0, uint* p1, uint* p2, uint* p3, uint* p4);

	/// <summary>
	/// Expands short 8.3 names to long ones. If p2 is too small, the return is the size needed
	/// including the terminator; on success it is the length without the terminator. A return of 0
	/// means failure, for example when the path does not exist.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe uint GetLongPathNameA(sbyte* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Removes one pair of surrounding quotes in place, so "\"C:\My Files\"" becomes C:\My Files. A
	/// string without surrounding quotes is left as it is.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int PathUnquoteSpacesA(sbyte* p0);

	/// <summary>
	/// Opens subkey p1 under p0 with access mask p3 and writes the handle to *p4; p2 is reserved
	/// and must be 0. *p4 is usable only after a 0 return, so only that case should later reach
	/// RegCloseKey.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

	/// <summary>
	/// Cuts the last path element in place: "C:\dir\file.txt" becomes "C:\dir", and "C:\dir"
	/// becomes "C:\". A nonzero result means something was removed; "C:\" alone stays the same and
	/// returns 0.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int PathRemoveFileSpecA(sbyte* p0);

	/// <summary>
	/// p5 is in/out: on entry it holds the size of the p4 buffer in bytes, on return the bytes
	/// stored. Passing a null p4 asks only for that size, and p3 receives the value's type. String
	/// data may lack a terminator if it was written without one, so callers should terminate it
	/// using the returned size.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	/// <summary>
	/// Enumerates subkey names by index p1, counting up from 0 until the call returns
	/// ERROR_NO_MORE_ITEMS. p3 holds the buffer size in characters on entry and the name length on
	/// return, so it must be reset before each call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int SHEnumKeyExA(HKEY__* p0, uint p1, sbyte* p2, uint* p3);

	/// <summary>
	/// Unlike atof, reports through *p1 where parsing stopped. For "12.5mm" it returns 12.5 and
	/// points *p1 at 'm'; for "mm" it returns 0 with *p1 equal to p0, which separates a failed
	/// parse from a real zero. The decimal separator follows the locale set by setlocale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe double strtod(sbyte* p0, sbyte** p1);

	/// <summary>
	/// Compares ignoring ASCII case and returns 0 on a match, so "Bolt" and "BOLT" give 0. A
	/// negative or positive result gives the order, so the result must be tested against 0 rather
	/// than read as a boolean.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _stricmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Releases local-heap memory, such as a buffer FormatMessageA allocated for its caller. It
	/// returns null on success and the original pointer on failure.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* LocalFree(void* p0);

	/// <summary>
	/// Returns 0.0 both for "0" and for text holding no number, and reports no end position. Where
	/// that difference matters, strtod is the one to call.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe double atof(sbyte* p0);

	/// <summary>
	/// Advances a search started by FindFirstFileA and returns 0 once no entries remain, with
	/// GetLastError then giving ERROR_NO_MORE_FILES. Directory listings also return the "." and
	/// ".." entries, which callers usually skip.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* FindLastChar(sbyte* p0, int p1);

	/// <summary>
	/// Reads key p1 of section p0 from INI file p5 into p3, a buffer of p4 characters, using p2
	/// when the key is missing. It returns the characters copied without the terminator; a value
	/// that does not fit is cut, and a 10-character buffer then returns 9. A relative p5 is looked
	/// up in the Windows directory, not beside the program.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);

	/// <summary>
	/// Closes a search handle from FindFirstFileA; CloseHandle is no substitute. It must not
	/// receive the INVALID_HANDLE_VALUE returned by a failed search.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int FindClose(void* p0);

	/// <summary>
	/// Reads the calling thread's last-error code. Any later Win32 call, including ones the runtime
	/// makes itself, may overwrite it, so it must be read right after the call that failed.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetLastError();

	/// <summary>
	/// Starts a search for pattern p0, such as "C:\dir\*.ini", and fills *p1 with the first match.
	/// Failure returns INVALID_HANDLE_VALUE, which is -1 cast to a pointer rather than null, so a
	/// null check alone misses it.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

	/// <summary>
	/// p1 is the destination capacity in bytes including the terminator, so copying "abcd" needs 5.
	/// With p1 = 4, the destination becomes an empty string and a nonzero error code comes back.
	/// The invalid-parameter handler may run first, and by default it ends the process.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Copies at most p2 bytes and adds no terminator when the source is that long or longer.
	/// Copying "abcdef" with p2 = 3 writes "abc" with nothing after it, while shorter sources are
	/// padded with zero bytes up to p2.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

	/// <summary>
	/// p3 carries the button and icon style flags. The result is the ID of the button pressed, or 0
	/// if the box could not be shown. A null p0 gives a box with no owner window.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

	/// <summary>
	/// Returns nonzero if the file or directory exists; any nonzero value means true, not only 1.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int PathFileExistsA(sbyte* p0);

	/// <summary>
	/// Parsing stops at the first character that is not a digit, so "42mm" gives 42 and "mm" gives
	/// 0. A result of 0 is therefore ambiguous, and no error is reported either way.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int atoi(sbyte* p0);

	/// <summary>
	/// p2 is reserved and must be 0, and p3 is the value type. p5 is the data size in bytes, which
	/// for strings must include the terminator, so "abc" is stored with p5 = 4. The result is a
	/// Win32 error code.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RegSetValueExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, byte* p4, uint p5);

	/// <summary>
	/// Builds text for a message ID, such as a GetLastError code. When the allocate-buffer flag is
	/// set in p0, p4 is really the address of a pointer that receives a system buffer the caller
	/// frees with LocalFree; otherwise p4 is a caller buffer of p5 characters. The result is the
	/// character count, with 0 meaning failure.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe uint FormatMessageA(uint p0, void* p1, uint p2, uint p3, sbyte* p4, uint p5, sbyte** p6);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* FindFirstChar(sbyte* p0, int p1);

	/// <summary>
	/// Appends up to p2 bytes of p1 and always writes a terminator, so the destination needs
	/// strlen(p0) + p2 + 1 bytes. Appending "xyz" with p2 = 2 to "ab" gives "abxy" and needs at
	/// least 5 bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe sbyte* strncat(sbyte* p0, sbyte* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void ReleaseFacet(std.locale.facet* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as the member name. It takes a uint byte count
	/// and returns an untyped pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void* @new(uint p0);

	/// <summary>
	/// The __Cxx routines below are C runtime support for C++ exception objects; as Cdecl calls,
	/// the caller removes their arguments from the stack.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Raises a C++ exception as a structured exception, with p0 as the thrown object and p1 as its
	/// throw descriptor; control does not come back to the caller. It is declared StdCall, unlike
	/// the Cdecl helpers around it.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void DeleteArray(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Copies p2 bytes correctly even when the two regions overlap. Shifting "abcdef" one byte
	/// right inside the same buffer gives "aabcde", a result memcpy does not guarantee. The return
	/// value is p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Either argument may be null to match any class or any title. The result is the first
	/// matching top-level window, or null when none matches.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HWND__* FindWindowA(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void ThrowLengthError(sbyte* p0);

	/// <summary>
	/// std._Lockit is the standard library's scoped lock: constructing one takes the numbered lock
	/// p1, and destroying it releases that lock. ConstructLockit and DestroyLockit must therefore
	/// be paired on the same p0 storage, even when an error occurs in between.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std._Lockit* ConstructLockit(std._Lockit* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyLockit(std._Lockit* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

	/// <summary>
	/// ThisCall passes p0 as the object pointer, in ECX on 32-bit x86, and the callee removes the
	/// remaining arguments. This overload takes another std.exception as p1, the shape of a copy
	/// constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe std.exception* ConstructException(std.exception* p0, std.exception* p1);

	/// <summary>
	/// Differs from the overload above only in p1, which here is a pointer to a C string pointer
	/// instead of another std.exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe std.exception* ConstructException(std.exception* p0, sbyte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyException(std.exception* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SPL_initSystem(int p0);

	/// <summary>
	/// Releases a locale object made by _create_locale; the pointer must not be used afterwards.
	/// The process-wide locale chosen through setlocale is not affected.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _free_locale(localeinfo_struct* p0);

	/// <summary>
	/// Closes kernel handles, such as a process token or the process and thread handles
	/// CreateProcessA returns. It is not for search handles, registry keys or the pseudo-handle
	/// from GetCurrentProcess.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CloseHandle(void* p0);

	/// <summary>
	/// Sends text to an attached debugger or debug viewer. With nothing listening, it has no
	/// visible effect.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OutputDebugStringA(sbyte* p0);

	/// <summary>
	/// Converts seconds since the Unix epoch in *p0 to local calendar time. The returned tm lives
	/// in a per-thread buffer that the next such call on that thread overwrites, so its fields
	/// should be copied out. Negative or too-large times return null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tm* _localtime64(long* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPL_initVariables(int p0);

	/// <summary>
	/// Releases a SID made by AllocateAndInitializeSid and returns null on success.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe void* FreeSid(void* p0);

	/// <summary>
	/// p1 is the number of subauthorities, 1 to 8, and only the first p1 of p2 through p9 are used.
	/// With p1 = 2, p2 and p3 form the SID and p4 to p9 are ignored. The new SID goes to *p10 and
	/// is released with FreeSid; a nonzero result means success.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AllocateAndInitializeSid(_SID_IDENTIFIER_AUTHORITY* p0, byte p1, uint p2, uint p3, uint p4, uint p5, uint p6, uint p7, uint p8, uint p9, void** p10);

	/// <summary>
	/// p1, the command line, may be modified in place, so it must be a writable buffer, not a
	/// literal. p8 must point at an initialized STARTUPINFOA whose size field is set. On success
	/// *p9 holds process and thread handles that the caller must close with CloseHandle, even if it
	/// never waits on them.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CreateProcessA(sbyte* p0, sbyte* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, sbyte* p7, _STARTUPINFOA* p8, _PROCESS_INFORMATION* p9);

	/// <summary>
	/// Nonzero only when both SIDs are valid and identical.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int EqualSid(void* p0, void* p1);

	/// <summary>
	/// Returns the whole command line as one string, program name included and quoted as it was
	/// typed. The buffer belongs to the process and must not be freed or changed.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* GetCommandLineA();

	/// <summary>
	/// Keeps only the last path element in place: "C:\dir\file.txt" becomes "file.txt", and
	/// "C:\dir1\dir2\" becomes "dir2\".
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void PathStripPathA(sbyte* p0);

	/// <summary>
	/// A first call with a null or short buffer fails with ERROR_INSUFFICIENT_BUFFER and writes the
	/// needed size to *p4; a second call with a buffer of that size succeeds. p1 selects which
	/// structure comes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int GetTokenInformation(void* p0, _TOKEN_INFORMATION_CLASS p1, void* p2, uint p3, uint* p4);

	/// <summary>
	/// The returned HINSTANCE is really a status: values above 32 mean success, and values of 32 or
	/// less are error codes, such as 2 for file not found. It must be compared as an integer, not
	/// used as a handle.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

	/// <summary>
	/// Finds the last case-insensitive occurrence of p2 in p0 and returns a pointer into p0, or
	/// null. A non-null p1 limits the search to text before that position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StrRStrIA(sbyte* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Returns a pseudo-handle, -1 as a pointer, that is valid only inside this process and never
	/// needs closing.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* GetCurrentProcess();

	/// <summary>
	/// Builds a locale object apart from the global one set by setlocale. For example, category
	/// LC_NUMERIC with "C" parses decimals with '.' whatever the user settings are. It returns null
	/// for an unknown locale name, and the object must be freed with _free_locale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe localeinfo_struct* _create_locale(int p0, sbyte* p1);

	/// <summary>
	/// Opens the access token of process p0 with access mask p1 and writes it to *p2. That token
	/// handle must later go to CloseHandle.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int OpenProcessToken(void* p0, uint p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetStringBuffer(ATL.jv* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetStringLength(ATL.jv* p0);

	/// <summary>
	/// The ATL string functions here use ThisCall, so their first ATL.il or ATL.jv pointer is the
	/// object acted on, passed in ECX on 32-bit x86. The callee, not the caller, removes the
	/// remaining arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.il* ConstructString(ATL.il* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.il* ConstructString(ATL.il* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyString(ATL.il* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe ATL.il* AssignString(ATL.il* p0, ATL.il* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.il* AssignString(ATL.il* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe ATL.il* AppendString(ATL.il* p0, ATL.jv* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.il* AppendString(ATL.il* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int ReplaceInString(ATL.il* p0, sbyte* p1, sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe ATL.il* TokenizeString(ATL.il* p0, ATL.il* p1, sbyte* p2, int* p3);

	/// <summary>
	/// This overload and the next differ only in p1, a single sbyte character here versus a C
	/// string there; p2 is an int in both.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FindInString(ATL.il* p0, sbyte p1, int p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FindInString(ATL.il* p0, sbyte* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CharStringLength(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void ConcatenateStrings(ATL.jv* p0, sbyte* p1, int p2, sbyte* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.il* ConstructString(ATL.il* p0, ATL.IAtlStringMgr* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.IAtlStringMgr* GetStringManager(ATL.il* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareString(ATL.il* p0, sbyte* p1);

	/// <summary>
	/// Fills *p1 with the window's outer bounds, frame included, in screen coordinates.
	/// GetClientRect gives the inner area instead, with left and top always 0. In both cases the
	/// width is right minus left.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

	/// <summary>
	/// A null p0 gives the executable's own module. The handle carries no reference count, so
	/// unlike a LoadLibraryA result it must not be freed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* p0);

	/// <summary>
	/// Returns a BSTR's length in bytes without the terminator; char here is 16-bit, matching BSTR
	/// units. A BSTR made by SysAllocStringByteLen from 3 bytes reports 3, even though that is not
	/// a whole number of 2-byte characters.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe uint SysStringByteLen(char* p0);

	/// <summary>
	/// An MFC routine that raises an OLE exception carrying HRESULT p0; control does not come back
	/// to the caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void AfxThrowOleException(int p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HWND__* GetParent(HWND__* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int QueryStatusCode(CHttpFile* p0, uint* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetReadBufferSize(CInternetFile* p0, uint p1);

	/// <summary>
	/// ThisCall with p0 as the object storage. The six arguments after it line up with MFC's
	/// CInternetSession constructor: agent name, context, access type, proxy, proxy bypass list and
	/// flags.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CInternetSession* ConstructInternetSession(CInternetSession* p0, sbyte* p1, uint p2, uint p3, sbyte* p4, sbyte* p5, uint p6);

	/// <summary>
	/// Its arguments follow MFC's OpenURL: p1 is the URL, p2 the context, p3 the flags, p4 extra
	/// headers and p5 their length. The returned file object is heap-allocated, and the caller must
	/// close and delete it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CStdioFile* OpenUrl(CInternetSession* p0, sbyte* p1, uint p2, uint p3, sbyte* p4, uint p5);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CloseInternetSession(CInternetSession* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DestroyInternetSession(CInternetSession* p0);

	/// <summary>
	/// An MFC routine that throws a memory exception; control does not come back to the caller.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void AfxThrowMemoryException();

	/// <summary>
	/// Returns null when p0 has no child window with control ID p1.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);

	/// <summary>
	/// p1 becomes the value returned by the call that created the modal dialog. The dialog closes
	/// after the current message handler returns, not at the moment of this call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int EndDialog(HWND__* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* GetDesktopWindow();

	/// <summary>
	/// Allocates a BSTR of exactly p1 bytes plus a terminator and copies p1 bytes from p0 without
	/// converting them. A null p0 leaves the contents uninitialized.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

	/// <summary>
	/// Clears *p0 before copying *p1 into it, deep-copying strings and adding references to
	/// interfaces. *p0 must therefore already hold a valid VARIANT, not random bytes. The result is
	/// an HRESULT.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyGopherLocator(CGopherLocator* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int SetWindowTextA(HWND__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SPL_getKeyId(int p0);

	/// <summary>
	/// p1 to p4 are x, y, width and height, not right and bottom; for a child window they are
	/// relative to the parent's client area. A nonzero p5 requests a repaint.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// p3 = -1 treats the source as terminated and counts the terminator in the output, so "ab"
	/// needs 3 bytes. With p5 = 0, nothing is written and the needed size is returned. For UTF-8,
	/// p6 and p7 must be null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateMemory(uint p0);

	/// <summary>
	/// Declarations from here on with only MethodImpl(Unmanaged | PreserveSig) call native code
	/// directly. There is no HRESULT conversion and no marshaling beyond what their attributes
	/// state, so pointer arguments pass through unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppEventManagerObject* AppEventManager();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RaiseKernelEvent(AppEventManagerObject* p0, T_Event_Kernel p1, KernelEventParam* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppProject* GetProject(AppMain* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetExplorerGroupCount(AppControllerViewExplorer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnControllerGroupBase* GetExplorerGroup(AppControllerViewExplorer* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_string* GetConnName(AppConnController* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruUnitInfo* GetUnitInfo(AppControllerViewUnits* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void OrphanAllIterators(std._Container_base0* p0);

	/// <summary>
	/// The bool p4 is marshaled as one byte (U1), matching a C++ bool, instead of the default
	/// four-byte Win32 BOOL.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnController* AddConn(AppConnControllerGroupBase* p0, AppConnInfo* p1, std.basic_string* p2, std.basic_string* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnController* FindConn(AppConnControllerGroupBase* p0, int p1, std.basic_string* p2);

	/// <summary>
	/// The one-byte return (U1) matters: with the default four-byte BOOL, a native true of 0x01
	/// would be read together with three unrelated bytes above it. The same applies to every U1
	/// bool return below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool RemoveConn(AppConnControllerGroupBase* p0, AppConnController* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnController* FindConnBy3DRFID(AppProject* p0, std.basic_string* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ManagerUndoRedo* UndoRedo();

	/// <summary>
	/// This overload and the next differ only in the struct type of p2 and p3,
	/// StruProjectCalcParams or StruProjectDesc, and in their return types. C# picks the overload
	/// by pointer type, so a bare void* would not compile without a cast to one of them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UndoRedo_Item_ProjectCalcParams* CreateUndoItem(ManagerUndoRedo* p0, void* p1, StruProjectCalcParams* p2, StruProjectCalcParams* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UndoRedo_Item_ProjectDesc* CreateUndoItem(ManagerUndoRedo* p0, void* p1, StruProjectDesc* p2, StruProjectDesc* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanUndo(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_string* GetUndoText(AppControllerViewAccessibleAction* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanRedo(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanCopy(AppControllerViewAccessibleAction* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanPaste(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanDelete(AppControllerViewAccessibleAction* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetSelectedCount(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanDuplicate(AppControllerViewAccessibleAction* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanRename(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruUndoRedoInfo* GetUndoInfo(AppControllerViewAccessibleAction* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe StruUndoRedoInfo* GetRedoInfo(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruUndoRedoResult* Undo(AppControllerViewAccessibleAction* p0, StruUndoRedoResult* p1, StruState_UI* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruUndoRedoResult* Redo(AppControllerViewAccessibleAction* p0, StruUndoRedoResult* p1, StruState_UI* p2);

	/// <summary>
	/// Fills a caller-supplied std.LoadCombVector through p1 and returns nothing, so any failure is
	/// visible only in what the vector holds afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void GetActions(AppControllerViewAccessibleAction* p0, std.LoadCombVector* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetActionState(AppControllerViewAccessibleAction* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetActionState(AppControllerViewAccessibleAction* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CanAppendProject(AppControllerViewAccessibleAction* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppControllerAppendProject* GetAppendProjectController(AppControllerViewAccessibleAction* p0);

	/// <summary>
	/// Returns a device context for the whole window, frame included. It must be released, not
	/// deleted, once drawing is done.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HDC__* GetWindowDC(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SaveProject(AppProject* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetProjectGroupCount(AppProject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnControllerGroupBase* GetProjectGroup(AppProject* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* GetProjectPath(AppProject* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppProjectCalcParams* GetProjectCalcParams(AppProject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool RecalculateProject(AppProject* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ExportProject(AppProject* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetConnInfoCount(AppControllerViewInfo* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnInfo* GetConnInfo(AppControllerViewInfo* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SelectGroup(AppControllerViewExplorer* p0, AppConnControllerGroupBase* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SelectConn(AppControllerViewExplorer* p0, AppConnController* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RefreshExplorer(AppControllerViewExplorer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsGroupExpanded(AppControllerViewExplorer* p0, AppConnControllerGroupBase* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyActionItem(AppConnActionItem* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void GetActionParams(AppConnActionItem* p0, ListParams* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetActionParams(AppConnActionItem* p0, ListParams* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetActionId(AppConnActionItem* p0);

	/// <summary>
	/// p1 selects the capability; LOGPIXELSX, for example, gives horizontal dots per inch, which is
	/// 96 at 100% display scaling. Dividing by 96 then yields a scale factor.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDeviceCaps(HDC__* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe RSLoggerClass* RSLogger();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SPL_authorizationInfo(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetNewConnCount(AppControllerViewNewConn* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnInfo* GetNewConnInfo(AppControllerViewNewConn* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_string* GetNewConnName(AppControllerViewNewConn* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CreateNewConn(AppControllerViewNewConn* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppProject* GetCurrentProject(AppControllerViewBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppSelectedConn* GetSelectedConns(AppControllerViewBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe T_TypeSelectedInExplorer GetSelectedType(AppControllerViewBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnController* GetCurrentConn(AppControllerViewBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppProjectDesc* GetCurrentProjectDesc(AppControllerViewBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* GetViewTitle(AppControllerViewBase* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppProjectCalcParams* GetCurrentCalcParams(AppControllerViewBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnControllerGroupBase* GetCurrentGroup(AppControllerViewBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetCurrentConn(AppControllerViewBase* p0, AppConnController* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetCurrentGroup(AppControllerViewBase* p0, AppConnControllerGroupBase* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ClearSelection(AppControllerViewBase* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void HandleUserAction(AppControllerViewBase* p0, T_UI_UserAction p1, StruState_UI* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void RefreshView(AppControllerViewBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruAppPreferences* GetPreferences(AppControllerViewBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppProject* LoadAppendProject(AppControllerAppendProject* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void ClearAppendProject(AppControllerAppendProject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetAppendConnCount(AppControllerAppendProject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnController* GetAppendConn(AppControllerAppendProject* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnController* AppendConn(AppControllerAppendProject* p0, AppConnController* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetPreferences(AppControllerViewPreferences* p0, StruAppPreferences* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnActionItem* CreateActionItem(AppControllerViewAction* p0, AppConnActionItem* p1, std.basic_string* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool RunAction(AppControllerViewAction* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppParams* ConstructAppParams(AppParams* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ErrorInfo* CreateError(int p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ClearParams(ListParams* p0);

	/// <summary>
	/// The first of three SetParam overloads that differ only in p2: int here, one-byte bool and
	/// std.basic_string* further on. A C# bool argument binds to the bool version, and p3 is a
	/// one-byte bool in all three.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetParam(ListParams* p0, std.basic_string* p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Suspends the thread for at least p0 milliseconds; 0 only gives up the rest of the time
	/// slice. On a UI thread, no messages are handled while it sleeps.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsCalculated(AppConnController* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe CalcConnResult* GetCalcResult(AppConnController* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BeginUpdate(AppProjectClassBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void EndUpdate(AppProjectClassBase* p0);

	/// <summary>
	/// This overload and the next are chosen by pointer type, either StruProjectCalcParams* or
	/// StruProjectDesc*. Both return a one-byte bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool AreEqual(StruProjectCalcParams* p0, StruProjectCalcParams* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool AreEqual(StruProjectDesc* p0, StruProjectDesc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppMain* ConstructAppMain(AppMain* p0, AppParams* p1, Notifier* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruAppInfo* GetAppInfo(AppMain* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyAppMain(AppMain* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnInfo* FindConnInfo(AppMain* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppProject* CreateProject(AppMain* p0, StruProjectDesc* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppProject* OpenProject(AppMain* p0, std.basic_string* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppProject* ImportProject(AppMain* p0, std.basic_string* p1, std.basic_string* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CloseProject(AppMain* p0, AppProject* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppControllerViewBase* GetView(AppMain* p0, T_RSAppTypeView p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BazaDbObject* BazaDb();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* GetConnInfoName(AppConnInfo* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_string* GetConnInfoDescription(AppConnInfo* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* GetConnInfoCategory(AppConnInfo* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_string* GetConnInfoText(AppConnInfo* p0, std.basic_string* p1, std.basic_string* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetUnitCount(AppControllerViewUnits* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetUnitIndex(AppControllerViewUnits* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StruUnitInfo* GetUnitInfoAt(AppControllerViewUnits* p0, std.basic_string* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetUnitSystem(AppControllerViewUnits* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int SetUnitSystem(AppControllerViewUnits* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void GetUnitNames(AppControllerViewUnits* p0, std.of* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool LoadDatabase(BazaDbObject* p0, RSBazaFileInfo* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ErrorInfo* CreateWarning(int p0, std.basic_string* p1);

	/// <summary>
	/// The ViewSceneDesc* p1 and the return share a type, so the caller must supply valid
	/// ViewSceneDesc storage as p1. The 2D, 3D, grid and draw scene getters below take the same
	/// shape, with an int p2.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ViewSceneDesc* GetReportScene(AppControllerViewReport* p0, ViewSceneDesc* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetReportSceneCount(AppControllerViewReport* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetLogLevel(RSLoggerClass* p0, int p1);

	/// <summary>
	/// Returns a pointer to the resource bytes, which belong to the module and stay valid while it
	/// is loaded, so they are never freed. The data has no terminator, so its length comes from
	/// SizeofResource.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LockResource(void* p0);

	/// <summary>
	/// Size in bytes of resource p1 in module p0; 0 means failure.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

	/// <summary>
	/// Looks up a resource by name p1 and type p2 in module p0, where a null module means the
	/// executable. The result feeds LoadResource and SizeofResource and is never closed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int Get2DSceneCount(AppControllerView2D* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ViewSceneDesc* Get2DScene(AppControllerView2D* p0, ViewSceneDesc* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int Get2DActiveScene(AppControllerView2D* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void Set2DActiveScene(AppControllerView2D* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int Get3DSceneCount(AppControllerView3D* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ViewSceneDesc* Get3DScene(AppControllerView3D* p0, ViewSceneDesc* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int Get3DActiveScene(AppControllerView3D* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void Set3DActiveScene(AppControllerView3D* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetReportActiveScene(AppControllerViewReport* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetReportActiveScene(AppControllerViewReport* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetMultiViewLayout(AppControllerViewMultiView* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetMultiViewLayout(AppControllerViewMultiView* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int Draw2D(AppControllerView2D* p0, GL2D_Device* p1, int p2, AppConnController* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe GL2D_Device* EMP_CreateDevice();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe GL2D_Device* DXF_CreateDevice();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDraw2DSceneCount(AppConnDraw2D* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ViewSceneDesc* GetDraw2DScene(AppConnDraw2D* p0, ViewSceneDesc* p1, int p2);

	/// <summary>
	/// Stops the timer created with the same window and ID; timer messages already queued may still
	/// arrive afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int KillTimer(HWND__* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GL2D_Device* GL2D_CreateDevice();

	/// <summary>
	/// Returns null on failure. A relative name is resolved through the DLL search order, so
	/// passing a full path picks one specific file.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

	/// <summary>
	/// Deletes GDI pens, brushes, fonts, bitmaps or regions. An object still selected into a device
	/// context must be deselected first, or the call fails.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteObject(void* p0);

	/// <summary>
	/// A null p1 marks the whole client area as drawn, so no further paint message is sent for it
	/// until something invalidates it again.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ValidateRect(HWND__* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetMultiViewCount(AppControllerViewMultiView* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GLib_Device* GLib_CreateDevice();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int Draw3D(AppControllerView3D* p0, GLib_Device* p1, int p2, AppConnController* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool HasReportSection(AppConnReport* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int PrintReport(AppControllerViewReport* p0, int p1, std.basic_string* p2, std.basic_string* p3, AppConnController* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetGridSceneCount(AppControllerViewGrid* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ViewSceneDesc* GetGridScene(AppControllerViewGrid* p0, ViewSceneDesc* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetGridActiveScene(AppControllerViewGrid* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetGridActiveScene(AppControllerViewGrid* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetParam(ListParams* p0, std.basic_string* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool HasParam(ListParams* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetParam(ListParams* p0, std.basic_string* p1, std.basic_string* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* GetParam(ListParams* p0, std.basic_string* p1, std.basic_string* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntParam(ListParams* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe RSBazaFileInfo* FindDatabaseFile(BazaDbObject* p0, std.basic_string* p1);

	/// <summary>
	/// Each Get…Names function below takes a std.basic_string key and fills the std.StringVector at
	/// p2, returning a one-byte bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetBoltNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetNutNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetWasherNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetWeldNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetPlateNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetAngleNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetDoubleAngleNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetShapeNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GetMaterialNames(BazaDbObject* p0, std.basic_string* p1, std.StringVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool LoadDatabase(BazaDbObject* p0, std.basic_string* p1);

	/// <summary>
	/// This GetShapeData overload and the two after it are chosen by the struct type of p3 (double
	/// angle, angle or W-shape data), which receives the result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void GetShapeData(BazaDbObject* p0, std.basic_string* p1, std.basic_string* p2, RSDoubleAngleData* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void GetShapeData(BazaDbObject* p0, std.basic_string* p1, std.basic_string* p2, RSAngleData* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void GetShapeData(BazaDbObject* p0, std.basic_string* p1, std.basic_string* p2, RSWShapeData* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe StruUnitInfo* GetGridUnitInfo(AppControllerViewGrid* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe RSGridItemList_Intf* GetGridItems(AppControllerViewGrid* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetGridItemState(AppControllerViewGrid* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ValidateGridItemResult* ValidateGridItem(AppControllerViewGrid* p0, ValidateGridItemResult* p1, int p2, RSGridItemValue* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetProjectTitle(AppProjectDesc* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetProjectNumber(AppProjectDesc* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetProjectDesigner(AppProjectDesc* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetProjectCompany(AppProjectDesc* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetProjectNotes(AppProjectDesc* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppProjectDesc* GetProjectDesc(AppProject* p0);

	/// <summary>
	/// With the release flag in p2, p1 must be 0 and p0 must be the base address of the original
	/// reservation, and the whole region is freed at once.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VirtualFree(void* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetViewId(AppControllerViewBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void RenameGroup(AppConnControllerGroupBase* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe AppConnControllerGroupBase* GetSelectedGroup(AppControllerViewExplorer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsConnSelected(AppControllerViewExplorer* p0, AppConnController* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool HasSelection(AppControllerViewExplorer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ContainsConn(AppSelectedConn* p0, AppConnController* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetStatusText(AppControllerViewBase* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool RenameConn(AppConnController* p0, std.basic_string* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AppConnController* CreateConnController(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ReportMemberDataSource* ConstructMemberDataSource(ReportMemberDataSource* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void DestroyMemberDataSource(ReportMemberDataSource* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetMemberItemCount(ReportMemberDataSource* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ListReportItem* GetMemberItem(ReportMemberDataSource* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetFastenerItemCount(ReportMemberDataSource* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ListReportItem* GetFastenerItem(ReportMemberDataSource* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetWeldItemCount(ReportMemberDataSource* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ListReportItem* GetWeldItem(ReportMemberDataSource* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetPlateItemCount(ReportMemberDataSource* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ListReportItem* GetPlateItem(ReportMemberDataSource* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* GetEquationText(ConnEquation* p0, std.basic_string* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe double GetEquationValue(ConnEquation* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ReportCalcDataSource* ConstructCalcDataSource(ReportCalcDataSource* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCalcDataSource(ReportCalcDataSource* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetMemberCount(AppConnection* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetFastenerCount(AppConnection* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Member_Intf* GetMember(AppConnection* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Fastener_Intf* GetFastener(AppConnection* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe int GetConnActiveView(AppConnController* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void SetConnActiveView(AppConnController* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetConnReportSceneCount(AppConnReport* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ViewSceneDesc* GetConnReportScene(AppConnReport* p0, ViewSceneDesc* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool FillCalcDataSource(AppConnReport* p0, ReportCalcDataSource* p1, int p2, int p3);

	/// <summary>
	/// Mixes argument kinds: a C string p2, a double p3 passed by value, and a one-byte bool p4,
	/// next to the std.basic_string* p1 that shares the return type.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe std.basic_string* FormatValue(AppProjectReportFormatter* p0, std.basic_string* p1, sbyte* p2, double p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDraw3DSceneCount(AppConnDraw3D* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe ViewSceneDesc* GetDraw3DScene(AppConnDraw3D* p0, ViewSceneDesc* p1, int p2);

	/// <summary>
	/// A null p1 only queries the current locale. A change applies to the whole process and alters
	/// how atof, strtod and printf read and write the decimal separator.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* setlocale(int p0, sbyte* p1);

	/// <summary>
	/// A negative result means the key was down when the current message was generated, and bit 0
	/// set means a toggle key such as Caps Lock is on. It reflects the message queue, not the live
	/// keyboard.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern short GetKeyState(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void SPL_cleanup(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	/// <summary>
	/// Seeds the value that stack-overrun checks compare on function exit. It must run before any
	/// function using that check returns, or that function's check sees a changed value and fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Runs the C runtime's exit-time work, such as atexit handlers and stream flushing, and then
	/// returns instead of ending the process.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Ends the program through the installed terminate handler, which aborts by default; control
	/// never comes back.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();
}
