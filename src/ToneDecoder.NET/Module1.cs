/*
 * Connects a COM-style phone tone decoder object to native decoder code, and carries the startup
 * and shutdown plumbing for a mixed managed and native module. Most methods take a raw pointer to
 * a native object and read or write fields at fixed byte offsets. They return zero on success and
 * a negative code when an argument is rejected. Tuning setters compare the new value with the
 * stored one and call wn only when it changes. Module load runs LanguageSupportInitialize, which
 * counts the app domain; DomainUnload or CleanupOnFailure undo that count. Exit callbacks sit in
 * growable encoded-pointer lists guarded by a shared thread-context lock.
 */
using CrtImplementationDetails;
using std;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using BelnoTra.ToneDecoderNet;

internal partial class Module1
{
	/// <summary>
	/// DomainUnload sets this to 1 through Interlocked.Exchange, so the unload work runs at most
	/// once until ResetUninitialized zeros it again. FixedAddressValueType keeps each of these
	/// statics at one fixed address for its lifetime.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	[FixedAddressValueType]
	internal static Progress.State perAppDomainState;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static Progress.State perProcessState;

	/// <summary>
	/// DomainUnload does nothing while this is zero, so unload work is skipped for a module that
	/// never finished initializing.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static Progress.State nativeState;

	[FixedAddressValueType]
	internal static Progress.State vtablesState;

	/// <summary>
	/// Capacity of the app-domain exit list counted in four-byte entries, not bytes;
	/// _initatexit_app_domain starts it at 32.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// The begin and end pointers of the app-domain exit list are stored only in encoded form, so
	/// every reader must pass them through DecodePointer. Begin equal to end means the list is
	/// empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds the GCHandle value of the lock object shared by the exit-list code; null means no
	/// thread context exists and the Try lock helpers do nothing.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* threadContextHandle;

	/// <summary>
	/// Nesting count for CreateThreadContext and DestroyThreadContext; the handle is freed only
	/// when this falls back to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int threadContextCount;

	/// <summary>
	/// EncodePointer and DecodePointer form a pair: a value written with one is only meaningful
	/// after reading it back with the other, which is how _atexit_helper treats the exit-list
	/// pointers.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public static extern unsafe void* _encoded_null();

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* Ptr);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ShowWindow(HWND__* p0, int p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetFileVersionInfoA(sbyte* p0, uint p1, uint p2, void* p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetFileVersionInfoSizeA(sbyte* p0, uint* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VerQueryValueA(void* p0, sbyte* p1, void** p2, uint* p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* itoa(int p0, sbyte* p1, int p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetWindowTextA(HWND__* p0, sbyte* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetDlgItemTextA(HWND__* p0, int p1, sbyte* p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(uint p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int atoi(sbyte* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _ismbcdigit(uint p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int lstrlenA(sbyte* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InterlockedDecrement(int* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InterlockedIncrement(int* p0);

	/// <summary>
	/// Methods marked Unmanaged with PreserveSig from here on run native code directly, and most
	/// take the native object they act on as their first argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecFSKDataOnData(CDecFSKData* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecSAMEOnMessage(CDecSAME* p0, sbyte* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecSAMEOnHeader(CDecSAME* p0, int p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ZVEIDetectorOnDigit(CZVEIDetector* p0, sbyte p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void MonitorTonesOnTone(CMonitorTones* p0, monitortone_tag* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SampleProcess(CSample* p0, void* p1, int p2, int p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NewArray(uint p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* malloc(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SampleRemoveEvent(CSample* p0, CSampleEvent* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SampleAddEvent(CSample* p0, CSampleEvent* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint SampleEventGetId(CSampleEvent* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecCIDExOnCallerId(CDecCIDEx* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecBaudotCodeOnChar(CDecBaudotCode* p0, int p1, int p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecDTMFOnDigit(CDecDTMF* p0, sbyte p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SampleInit(CSample* p0, int p1, int p2, float p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecFSKDataDestroy(CDecFSKData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDecFSKData* DecFSKDataCreate(CDecFSKData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SampleDestroy(CSample* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CSample* SampleCreate(CSample* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SITDetectorDestroy(CSITDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CSITDetector* SITDetectorCreate(CSITDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecSAMEDestroy(CDecSAME* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDecSAME* DecSAMECreate(CDecSAME* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ZVEIDetectorDestroy(CZVEIDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CZVEIDetector* ZVEIDetectorCreate(CZVEIDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void MFDetectorDestroy(CMFDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CMFDetector* MFDetectorCreate(CMFDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecBell202Destroy(CDecBell202* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDecBell202* DecBell202Create(CDecBell202* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void MonitorTonesDestroy(CMonitorTones* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CMonitorTones* MonitorTonesCreate(CMonitorTones* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DetectToneFreqsDestroy(CDetectToneFreqs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDetectToneFreqs* DetectToneFreqsCreate(CDetectToneFreqs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecDTMFDestroy(CDecDTMF* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDecDTMF* DecDTMFCreate(CDecDTMF* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecBaudotCodeDestroy(CDecBaudotCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDecBaudotCode* DecBaudotCodeCreate(CDecBaudotCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecCIDExDestroy(CDecCIDEx* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDecCIDEx* DecCIDExCreate(CDecCIDEx* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint acmFormatTagDetailsA(HACMDRIVER__* p0, tACMFORMATTAGDETAILSA* p1, uint p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint acmFormatDetailsA(HACMDRIVER__* p0, tACMFORMATDETAILSA* p1, uint p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CoTaskMemFree(void* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CoTaskMemAlloc(uint p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IsBadWritePtr(void* p0, uint p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetWindowLongA(HWND__* p0, int p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetWindowLongA(HWND__* p0, int p1, int p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DefWindowProcA(HWND__* p0, uint p1, uint p2, int p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort RegisterClassA(tagWNDCLASSA* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int LoadStringA(HINSTANCE__* p0, uint p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetFormatDetail(tWAVEFORMATEX* p0, sbyte* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetFormatName(tWAVEFORMATEX* p0, sbyte* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AcmBufferSetSourceFormat(CACMBuffer* p0, tWAVEFORMATEX* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AcmBufferGetDestFormat(CACMBuffer* p0, tWAVEFORMATEX** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AcmBufferSetDestFormat(CACMBuffer* p0, tWAVEFORMATEX* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CACMBuffer* AcmBufferCreate(CACMBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AcmBufferGetData(CACMBuffer* p0, byte** p1, uint* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AcmBufferPutData(CACMBuffer* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AcmBufferConvert(CACMBuffer* p0, int p1, int p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IsBadReadPtr(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DetectToneFreqsGetFrequencies(CDetectToneFreqs* p0, double* p1, double* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double DetectToneFreqsGetLevel(CDetectToneFreqs* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ZVEIDetectorInit(CZVEIDetector* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MFDetectorInit(CMFDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SITDetectorInit(CSITDetector* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MonitorTonesAddTone(CMonitorTones* p0, tag_tone* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MonitorTonesClear(CMonitorTones* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecSAMEInit(CDecSAME* p0, int p1, float p2, float p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DecDTMFInit(CDecDTMF* p0, float p1, float p2, int p3, int p4, float p5, float p6, int p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecDTMFSetLevels(CDecDTMF* p0, float p1, float p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DecCIDExInit(CDecCIDEx* p0, int p1, float p2, float p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecCIDExSetMode(CDecCIDEx* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DecFSKDataInit(CDecFSKData* p0, int p1, int p2, int p3, int p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DecAFSKInit(CDecAFSK* p0, int p1, float p2, float p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DetectToneFreqsInit(CDetectToneFreqs* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DecBaudotCodeSetFrequencies(CDecBaudotCode* p0, float p1, float p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DecBaudotCodeInit(CDecBaudotCode* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SoundFileClose(CSoundFile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SoundFileWrite(CSoundFile* p0, CBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BufferDestroy(CBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBuffer* BufferCreate(CBuffer* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SoundFileOpen(CSoundFile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SoundFileDestroy(CSoundFile* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CSoundFile* SoundFileCreate(CSoundFile* p0, sbyte* p1, tWAVEFORMATEX* p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint acmMetrics(HACMOBJ__* p0, uint p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ComputeSpectrum(float* p0, float* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* GetActiveWindow();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int KillTimer(HWND__* p0, uint p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int EndDialog(HWND__* p0, int p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DestroyWindow(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SampleEventReset(CSampleEvent* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VariantClear(tagVARIANT* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* SysAllocStringLen(char* p0, uint p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int lstrlenW(char* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strrchr(sbyte* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RegAlgoCheck(MyRegAlgo* p0, sbyte* p1, sbyte* p2, ushort* p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strncmp(sbyte* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RegAlgoDestroy(MyRegAlgo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe MyRegAlgo* RegAlgoCreate(MyRegAlgo* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long _time64(long* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ExpireCheck(CExpireEx* p0, sbyte* p1, sbyte* p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetTickCount();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ExpireQuery(CExpireEx* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ExpireDestroy(CExpireEx* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CExpireEx* ExpireCreate(CExpireEx* p0, _GUID p1, _GUID p2, int p3);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RegCloseKey(HKEY__* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* CharNextA(sbyte* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _ismbcspace(uint p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetErrorInfo(uint p0, IErrorInfo* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CreateErrorInfo(ICreateErrorInfo** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale.facet* FacetDecref(std.locale.facet* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitAcquire(int p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitRelease(int p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.exception* ExceptionCopy(std.exception* p0, std.exception* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ExceptionDestroy(std.exception* p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	internal static int IsMbcDigit(sbyte ch)
	{
		return Module1._ismbcdigit((uint)ch);
	}

	internal unsafe static int AsciiToInt(sbyte* nptr)
	{
		return Module1.atoi(nptr);
	}

	/// <summary>
	/// A CString holds a pointer to its characters, and a 12-byte header sits just before them
	/// whose first int is the reference count. Unless the string already uses the shared empty
	/// buffer, the count is decremented atomically and the block is deleted once it reaches zero or
	/// below. The pointer is then reset to the shared empty characters, so the object stays usable
	/// afterwards.
	/// </summary>
	internal unsafe static void CStringEmpty(MyCOMHelper.CString* t)
	{
		uint chars = (uint)(*(int*)t);
		if (chars - 12u != (uint)Module1.emptyStringData)
		{
			if (Module1.InterlockedDecrement((int*)(chars - 12u)) <= 0)
			{
				Module1.delete((void*)(*(int*)t - 12));
			}
			*(int*)t = (int)Module1.emptyStringChars;
		}
	}

	/// <summary>
	/// Releases the reference the same way as CStringEmpty but leaves the character pointer as it
	/// was, so the CString must not be read again afterwards. Example: a buffer shared by two
	/// CStrings has count 2; releasing one drops it to 1 and nothing is freed.
	/// </summary>
	internal unsafe static void CStringRelease(MyCOMHelper.CString* t)
	{
		uint chars = (uint)(*(int*)t);
		if (chars - 12u != (uint)Module1.emptyStringData)
		{
			if (Module1.InterlockedDecrement((int*)(chars - 12u)) <= 0)
			{
				Module1.delete((void*)(*(int*)t - 12));
			}
		}
	}

	/// <summary>
	/// Turns one decoder feature on or off through two things: its bit in the flags int at offset
	/// 1580, and the matching sample event on the sample object at offset 1488. Several bits share
	/// one event, so a shared event is removed only when no bit of its group remains set. A request
	/// for the state already held returns at once, so repeated calls neither add nor remove
	/// anything.
	/// </summary>
	internal unsafe static void EnableDecoder(CBaseDecoder* t, int DecFlag, int bEnable)
	{
		CSampleEvent* event_ = null;
		int eventGroup = 0;
		int flags = *(int*)((long)t + 1580L);
		int enabled = flags & DecFlag;
		// The bit already matches the request when both values are nonzero or both are zero. Any
		// nonzero bEnable counts as on, so a COM true of -1 and a plain 1 act alike.
		if ((enabled != 0 && bEnable != 0) || (enabled == 0 && bEnable == 0))
		{
			return;
		}
		// Maps the bit to the offset of its event inside the decoder. Bits 2, 1024 and 2048 share
		// the event at 84 (group 2), and bits 8 and 16 share the one at 656 (group 1). A bit that
		// is not listed leaves event_ null.
		switch (DecFlag)
		{
		case 1:
			event_ = (CSampleEvent*)((long)t + 424);
			break;
		case 2:
		case 1024:
		case 2048:
			event_ = (CSampleEvent*)((long)t + 84);
			eventGroup = 2;
			break;
		case 4:
			event_ = (CSampleEvent*)((long)t + 328);
			break;
		case 8:
		case 16:
			event_ = (CSampleEvent*)((long)t + 656);
			eventGroup = 1;
			break;
		case 32:
			event_ = (CSampleEvent*)((long)t + 768);
			break;
		case 128:
			// For these bits the event lies a fixed distance inside a sub-object: 4 bytes in for
			// the sub-objects at 1072, 1136 and 1312, and 56 bytes in for those at 1208 and 1388.
			event_ = ((long)t + 1072 != 0L) ? (CSampleEvent*)((long)t + 1072 + 4) : null;
			break;
		case 256:
			event_ = ((long)t + 1136 != 0L) ? (CSampleEvent*)((long)t + 1136 + 4) : null;
			break;
		case 512:
			event_ = ((long)t + 1208 != 0L) ? (CSampleEvent*)((long)t + 1208 + 56) : null;
			break;
		case 4096:
			event_ = ((long)t + 1312 != 0L) ? (CSampleEvent*)((long)t + 1312 + 4) : null;
			break;
		case 8192:
			event_ = ((long)t + 1388 != 0L) ? (CSampleEvent*)((long)t + 1388 + 56) : null;
			break;
		}
		// Enabling stores the widened flags before the event is added, so the flags already show
		// the bit as on while SampleAddEvent runs.
		if (bEnable != 0)
		{
			*(int*)((long)t + 1580L) = flags | DecFlag;
			Module1.SampleAddEvent((CSample*)((long)t + 1488), event_);
			return;
		}
		// Disabling clears the bit first, so the group checks below see only the bits still on.
		// Example: with flags 0x1A (bits 2, 8 and 16), disabling 8 leaves 0x12. Bit 16 is still
		// set in group 1, so the event at 656 stays registered. Disabling 16 next leaves 0x02, and
		// the event is removed.
		int remaining = ~DecFlag & flags;
		*(int*)((long)t + 1580L) = remaining;
		if (eventGroup == 1 && ((remaining & 8) != 0 || (remaining & 16) != 0))
		{
			return;
		}
		if (eventGroup == 2 && ((remaining & 2) != 0 || (remaining & 1024) != 0 || (remaining & 2048) != 0))
		{
			return;
		}
		Module1.SampleRemoveEvent((CSample*)((long)t + 1488), event_);
	}

	/// <summary>
	/// Fills a wave-format structure from hex text, two characters per byte, in the order they
	/// appear; "0100" writes byte 0x01 and then 0x00. A trailing odd character is dropped because
	/// the count is Length / 2, and an empty string writes nothing. The caller must supply at least
	/// Length / 2 writable bytes. Non-hex text makes int.Parse throw instead of returning a code,
	/// and the method returns 0 whenever it returns at all.
	/// </summary>
	internal unsafe static int StringToWaveFmt(string WaveStr, tWAVEFORMATEX* WaveFmt)
	{
		int i = 0;
		int count = WaveStr.Length / 2;
		if (i < count)
		{
			do
			{
				*((sbyte*)WaveFmt + i) = (sbyte)int.Parse(WaveStr.Substring(i * 2, 2), NumberStyles.HexNumber);
				i = i + 1;
			}
			while (i < count);
		}
		return 0;
	}

	/// <summary>
	/// Sets the FSK defaults: 1200 and 2200 for the two floats at offsets 8 and 12, 1200 for the
	/// int at 16, 8 at 20, 0 at 24, 28 and 32, and 1 at 36. Each default lies inside the range its
	/// setter below accepts, so a fresh object reads back values those setters would also allow.
	/// Always returns 0.
	/// </summary>
	internal unsafe static int FskParamsInit(CFSKParams* t)
	{
		*(float*)((long)t + 8L) = 1200f;
		*(float*)((long)t + 12L) = 2200f;
		*(int*)((long)t + 16L) = 1200;
		*(int*)((long)t + 20L) = 8;
		*(int*)((long)t + 28L) = 0;
		*(int*)((long)t + 24L) = 0;
		*(int*)((long)t + 32L) = 0;
		*(int*)((long)t + 36L) = 1;
		return 0;
	}

	/// <summary>
	/// The option ints at offsets 32 and 36 have no range check; their setters store any int as
	/// given.
	/// </summary>
	internal unsafe static int FskGetOption32(CFSKParams* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 32L);
		return 0;
	}

	internal unsafe static int FskSetOption32(CFSKParams* t, int newVal)
	{
		*(int*)((long)t + 32L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetOption36(CFSKParams* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 36L);
		return 0;
	}

	internal unsafe static int FskSetOption36(CFSKParams* t, int newVal)
	{
		*(int*)((long)t + 36L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetMarkFreq(CFSKParams* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 8L);
		return 0;
	}

	/// <summary>
	/// A negative frequency is rejected with a failing code and the old value is kept; zero is
	/// accepted. FskSetSpaceFreq applies the same rule to offset 12.
	/// </summary>
	internal unsafe static int FskSetMarkFreq(CFSKParams* t, float newVal)
	{
		if (newVal < 0f)
		{
			return -2147024809;
		}
		*(float*)((long)t + 8L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetSpaceFreq(CFSKParams* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 12L);
		return 0;
	}

	internal unsafe static int FskSetSpaceFreq(CFSKParams* t, float newVal)
	{
		if (newVal < 0f)
		{
			return -2147024809;
		}
		*(float*)((long)t + 12L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetBaudRate(CFSKParams* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 16L);
		return 0;
	}

	/// <summary>
	/// Only negatives are refused, so a rate of 0 is stored as given.
	/// </summary>
	internal unsafe static int FskSetBaudRate(CFSKParams* t, int newVal)
	{
		if (newVal < 0)
		{
			return -2147024809;
		}
		*(int*)((long)t + 16L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetDataBits(CFSKParams* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 20L);
		return 0;
	}

	/// <summary>
	/// Accepts 0 through 8 inclusive; 9 or -1 is rejected and the field is left unchanged.
	/// </summary>
	internal unsafe static int FskSetDataBits(CFSKParams* t, int newVal)
	{
		if (newVal < 0 || newVal > 8)
		{
			return -2147024809;
		}
		*(int*)((long)t + 20L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetParity(CFSKParams* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 24L);
		return 0;
	}

	/// <summary>
	/// The unsigned cast folds the negative check into a single compare: -1 becomes 4294967295,
	/// which exceeds 3, so only 0 to 3 pass.
	/// </summary>
	internal unsafe static int FskSetParity(CFSKParams* t, int newVal)
	{
		if ((uint)newVal > 3u)
		{
			return -2147024809;
		}
		*(int*)((long)t + 24L) = newVal;
		return 0;
	}

	internal unsafe static int FskGetStopBits(CFSKParams* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 28L);
		return 0;
	}

	/// <summary>
	/// Uses the same unsigned compare with a limit of 4, so only 0 to 4 pass.
	/// </summary>
	internal unsafe static int FskSetStopBits(CFSKParams* t, int newVal)
	{
		if ((uint)newVal > 4u)
		{
			return -2147024809;
		}
		*(int*)((long)t + 28L) = newVal;
		return 0;
	}

	/// <summary>
	/// Always returns 0 and never writes lResult, so a caller that treats a nonzero return as
	/// handled sees every message as unhandled.
	/// </summary>
	internal unsafe static int DialogProcessWindowMessage(CMyDialogImp* t, HWND__* hWnd, uint uMsg, uint wParam, int lParam, int* lResult, uint dwMsgMapID)
	{
		return 0;
	}

	internal unsafe static int GetEnableFlag1(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 134L);
		return 0;
	}

	/// <summary>
	/// Stores the caller's flag at offset 134, then switches decoder bit 1 through EnableDecoder.
	/// The decoder object is the one whose pointer is the int at offset 16; any nonzero value
	/// enables. SetEnableFlag8192 does the same with offset 124 and bit 8192.
	/// </summary>
	internal unsafe static int SetEnableFlag1(CPhoneToneDecoder* t, short newVal)
	{
		*(short*)((long)t + 134L) = newVal;
		Module1.EnableDecoder((CBaseDecoder*)(*(int*)((long)t + 16L)), 1, newVal);
		return 0;
	}

	internal unsafe static int GetShort132(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 132L);
		return 0;
	}

	internal unsafe static int GetShort130(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 130L);
		return 0;
	}

	internal unsafe static int GetShort128(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 128L);
		return 0;
	}

	internal unsafe static int GetShort126(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 126L);
		return 0;
	}

	/// <summary>
	/// Returns a failing code only when the out-pointer is null. With no decoder (the int at offset
	/// 16 is zero) it reports -1.0 and still succeeds, so -1.0 stands for no decoder. Otherwise the
	/// level is measured by the object at offset 656 inside the decoder, the same object
	/// EnableDecoder registers for bits 8 and 16. The double frequency is narrowed to float first.
	/// </summary>
	internal unsafe static int GetFrequencyLevel(CPhoneToneDecoder* t, double Frequency, double* retvalue)
	{
		int hr;
		if (retvalue != null)
		{
			uint decoder = (uint)(*(int*)((long)t + 16L));
			if (decoder != 0u)
			{
				*retvalue = Module1.DetectToneFreqsGetLevel((CDetectToneFreqs*)(decoder + 656u), (float)Frequency);
				hr = 0;
			}
			else
			{
				*retvalue = -1.0;
				hr = 0;
			}
		}
		else
		{
			hr = -2147467261;
		}
		return hr;
	}

	/// <summary>
	/// Both outputs are zeroed before any other step, so even on the no-decoder failure path the
	/// caller reads 0.0 and 0.0. Otherwise the result code comes from DetectToneFreqsGetFrequencies
	/// on the object at offset 656 inside the decoder.
	/// </summary>
	internal unsafe static int GetDetectedFrequencies(CPhoneToneDecoder* t, double* Frequency, double* secondFreq)
	{
		int hr;
		if (Frequency != null && secondFreq != null)
		{
			*Frequency = 0.0;
			*secondFreq = 0.0;
			uint decoder = (uint)(*(int*)((long)t + 16L));
			if (decoder == 0u)
			{
				hr = -2147467259;
			}
			else
			{
				hr = Module1.DetectToneFreqsGetFrequencies((CDetectToneFreqs*)(decoder + 656u), Frequency, secondFreq);
			}
		}
		else
		{
			hr = -2147467261;
		}
		return hr;
	}

	/// <summary>
	/// The CString at offset 56 is passed to CStringAllocSysString, and the returned pointer is
	/// written through pVal as a 32-bit int. This layout therefore holds only where pointers are
	/// four bytes wide, as do all the offset-based pointer reads here.
	/// </summary>
	internal unsafe static int GetString56(CPhoneToneDecoder* t, char** pVal)
	{
		*(int*)pVal = (int)Module1.CStringAllocSysString((MyCOMHelper.CString*)((long)t + 56L));
		return 0;
	}

	/// <summary>
	/// Accepts and drops the new value, returning success; no field is written.
	/// </summary>
	internal unsafe static int SetStringIgnoredA(CPhoneToneDecoder* t, char* newVal)
	{
		return 0;
	}

	internal unsafe static int GetString60(CPhoneToneDecoder* t, char** pVal)
	{
		*(int*)pVal = (int)Module1.CStringAllocSysString((MyCOMHelper.CString*)((long)t + 60L));
		return 0;
	}

	internal unsafe static int GetString64(CPhoneToneDecoder* t, char** pVal)
	{
		*(int*)pVal = (int)Module1.CStringAllocSysString((MyCOMHelper.CString*)((long)t + 64L));
		return 0;
	}

	internal unsafe static int SetStringIgnoredB(CPhoneToneDecoder* t, char* newVal)
	{
		return 0;
	}

	internal unsafe static int GetInt96(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 96L);
		return 0;
	}

	/// <summary>
	/// Stores the value and, only if it differs from the stored one, calls wn with bit 1 and the
	/// int at offset 276, the samples-per-second figure SamplesToSeconds divides by. Setting the
	/// same value twice calls wn once. Other setters follow this pattern with bits 4, 8 or 256.
	/// </summary>
	internal unsafe static int SetInt96(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal != *(int*)((long)t + 96L))
		{
			*(int*)((long)t + 96L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(int*)((long)t + 96L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetInt92(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 92L);
		return 0;
	}

	internal unsafe static int SetInt92(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal != *(int*)((long)t + 92L))
		{
			*(int*)((long)t + 92L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(int*)((long)t + 92L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetFloat88(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 88L);
		return 0;
	}

	/// <summary>
	/// Float comparison is exact, so storing 0.5 twice calls wn once, while any tiny difference
	/// calls it again. NaN compares unequal to itself, so storing NaN calls wn every time.
	/// </summary>
	internal unsafe static int SetFloat88(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal != *(float*)((long)t + 88L))
		{
			*(float*)((long)t + 88L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(float*)((long)t + 88L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetFloat84(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 84L);
		return 0;
	}

	internal unsafe static int SetFloat84(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal != *(float*)((long)t + 84L))
		{
			*(float*)((long)t + 84L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(float*)((long)t + 84L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetString184(CPhoneToneDecoder* t, char** pVal)
	{
		*(int*)pVal = (int)Module1.CStringAllocSysString((MyCOMHelper.CString*)((long)t + 184L));
		return 0;
	}

	internal unsafe static int GetString180(CPhoneToneDecoder* t, char** pVal)
	{
		*(int*)pVal = (int)Module1.CStringAllocSysString((MyCOMHelper.CString*)((long)t + 180L));
		return 0;
	}

	/// <summary>
	/// Passes the buffer arguments straight to xl and returns its result unchanged.
	/// </summary>
	internal unsafe static int ProcessBuffer(CPhoneToneDecoder* t, int BuffAddr, int offset, int cbSize, int* retvalue)
	{
		return Module1.xl(t, BuffAddr, offset, cbSize, retvalue);
	}

	internal unsafe static int GetInt108(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 108L);
		return 0;
	}

	/// <summary>
	/// Accepts 0 through 6 through the unsigned compare, so negatives fail. An actual change calls
	/// wn with bit 4 rather than bit 1.
	/// </summary>
	internal unsafe static int SetInt108(CPhoneToneDecoder* t, int newVal)
	{
		int hr;
		if ((uint)newVal <= 6u)
		{
			if (newVal != *(int*)((long)t + 108L))
			{
				*(int*)((long)t + 108L) = newVal;
				Module1.wn(t, *(int*)((long)t + 276L), 4);
				hr = 0;
			}
			else
			{
				*(int*)((long)t + 108L) = newVal;
				hr = 0;
			}
		}
		else
		{
			hr = -2147024809;
		}
		return hr;
	}

	internal unsafe static int GetFloat112(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 112L);
		return 0;
	}

	/// <summary>
	/// Stored as given, with no range check and no wn call; SetShort146, SetInt48 and SetInt220 are
	/// equally plain.
	/// </summary>
	internal unsafe static int SetFloat112(CPhoneToneDecoder* t, float newVal)
	{
		*(float*)((long)t + 112L) = newVal;
		return 0;
	}

	internal unsafe static int GetInt116(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 116L);
		return 0;
	}

	/// <summary>
	/// Same as SetInt108, but with a limit of 4, so 0 through 4 pass.
	/// </summary>
	internal unsafe static int SetInt116(CPhoneToneDecoder* t, int newVal)
	{
		int hr;
		if ((uint)newVal <= 4u)
		{
			if (newVal != *(int*)((long)t + 116L))
			{
				*(int*)((long)t + 116L) = newVal;
				Module1.wn(t, *(int*)((long)t + 276L), 4);
				hr = 0;
			}
			else
			{
				*(int*)((long)t + 116L) = newVal;
				hr = 0;
			}
		}
		else
		{
			hr = -2147024809;
		}
		return hr;
	}

	internal unsafe static int GetShort138(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 138L);
		return 0;
	}

	internal unsafe static int GetShort136(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 136L);
		return 0;
	}

	internal unsafe static int GetInt120(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 120L);
		return 0;
	}

	/// <summary>
	/// Accepts only 0 or 1 and stores it without calling wn.
	/// </summary>
	internal unsafe static int SetInt120(CPhoneToneDecoder* t, int newVal)
	{
		if ((uint)newVal > 1u)
		{
			return -2147024809;
		}
		*(int*)((long)t + 120L) = newVal;
		return 0;
	}

	/// <summary>
	/// Calls xz with the int at offset 40 and 0, and returns its result.
	/// </summary>
	internal unsafe static int ResetDecoder(CPhoneToneDecoder* t)
	{
		return Module1.xz(t, *(int*)((long)t + 40L), 0);
	}

	internal unsafe static int GetFloat152(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 152L);
		return 0;
	}

	internal unsafe static int SetFloat152(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal != *(float*)((long)t + 152L))
		{
			*(float*)((long)t + 152L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(float*)((long)t + 152L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetInt164(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 164L);
		return 0;
	}

	/// <summary>
	/// A change here calls wn with bit 256 instead of bit 1.
	/// </summary>
	internal unsafe static int SetInt164(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal != *(int*)((long)t + 164L))
		{
			*(int*)((long)t + 164L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 256);
		}
		else
		{
			*(int*)((long)t + 164L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetFloat160(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 160L);
		return 0;
	}

	/// <summary>
	/// Rejects negatives, then stores the value. If a decoder exists, it pushes the pair (offset
	/// 160, offset 156) to the object at offset 328 inside the decoder, the object EnableDecoder
	/// registers for bit 4. Without a decoder the value is only stored and reaches a decoder only
	/// through a later call to this setter or SetFloat156.
	/// </summary>
	internal unsafe static int SetFloat160(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal < 0f)
		{
			return -2147024809;
		}
		*(float*)((long)t + 160L) = newVal;
		uint decoder = (uint)(*(int*)((long)t + 16L));
		if (decoder != 0u)
		{
			Module1.DecBaudotCodeSetFrequencies((CDecBaudotCode*)(decoder + 328u), newVal, *(float*)((long)t + 156L));
		}
		return 0;
	}

	internal unsafe static int GetFloat156(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 156L);
		return 0;
	}

	/// <summary>
	/// Mirrors SetFloat160; the argument order stays (160, 156), so here the new value goes in
	/// second.
	/// </summary>
	internal unsafe static int SetFloat156(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal < 0f)
		{
			return -2147024809;
		}
		*(float*)((long)t + 156L) = newVal;
		uint decoder = (uint)(*(int*)((long)t + 16L));
		if (decoder != 0u)
		{
			Module1.DecBaudotCodeSetFrequencies((CDecBaudotCode*)(decoder + 328u), *(float*)((long)t + 160L), newVal);
		}
		return 0;
	}

	internal unsafe static int GetFloat168(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 168L);
		return 0;
	}

	internal unsafe static int SetFloat168(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal != *(float*)((long)t + 168L))
		{
			*(float*)((long)t + 168L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(float*)((long)t + 168L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetFloat172(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 172L);
		return 0;
	}

	internal unsafe static int SetFloat172(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal != *(float*)((long)t + 172L))
		{
			*(float*)((long)t + 172L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(float*)((long)t + 172L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetShort140(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 140L);
		return 0;
	}

	internal unsafe static int GetShort146(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 146L);
		return 0;
	}

	internal unsafe static int SetShort146(CPhoneToneDecoder* t, short newVal)
	{
		*(short*)((long)t + 146L) = newVal;
		return 0;
	}

	internal unsafe static int GetShort144(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 144L);
		return 0;
	}

	internal unsafe static int GetShort142(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 142L);
		return 0;
	}

	internal unsafe static int GetInt48(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 48L);
		return 0;
	}

	internal unsafe static int SetInt48(CPhoneToneDecoder* t, int newVal)
	{
		*(int*)((long)t + 48L) = newVal;
		return 0;
	}

	internal unsafe static int GetInt216(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 216L);
		return 0;
	}

	/// <summary>
	/// Only positive values are accepted; zero and negatives fail.
	/// </summary>
	internal unsafe static int SetInt216(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal <= 0)
		{
			return -2147024809;
		}
		*(int*)((long)t + 216L) = newVal;
		return 0;
	}

	internal unsafe static int GetInt100(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = (short)(*(int*)((long)t + 100L));
		return 0;
	}

	/// <summary>
	/// Takes a short but stores an int, so -1 is sign-extended to -1 and compared after widening.
	/// GetInt100 narrows the stored int back to short on the way out.
	/// </summary>
	internal unsafe static int SetInt100(CPhoneToneDecoder* t, short newVal)
	{
		if (newVal != *(int*)((long)t + 100L))
		{
			*(int*)((long)t + 100L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(int*)((long)t + 100L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetInt220(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 220L);
		return 0;
	}

	internal unsafe static int SetInt220(CPhoneToneDecoder* t, int newVal)
	{
		*(int*)((long)t + 220L) = newVal;
		return 0;
	}

	internal unsafe static int SetStringIgnoredC(CPhoneToneDecoder* t, char* newVal)
	{
		return 0;
	}

	internal unsafe static int GetFloat232(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 232L);
		return 0;
	}

	/// <summary>
	/// Accepts only values at or below zero; any positive value fails. A change then calls wn with
	/// bit 1.
	/// </summary>
	internal unsafe static int SetFloat232(CPhoneToneDecoder* t, float newVal)
	{
		if (!(newVal <= 0f))
		{
			return -2147024809;
		}
		if (newVal != *(float*)((long)t + 232L))
		{
			*(float*)((long)t + 232L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 1);
		}
		else
		{
			*(float*)((long)t + 232L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetShort148(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 148L);
		return 0;
	}

	internal unsafe static int GetEnableFlag8192(CPhoneToneDecoder* t, short* pVal)
	{
		*pVal = *(short*)((long)t + 124L);
		return 0;
	}

	internal unsafe static int SetEnableFlag8192(CPhoneToneDecoder* t, short newVal)
	{
		*(short*)((long)t + 124L) = newVal;
		Module1.EnableDecoder((CBaseDecoder*)(*(int*)((long)t + 16L)), 8192, newVal);
		return 0;
	}

	internal unsafe static int GetInt52(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 52L);
		return 0;
	}

	/// <summary>
	/// Allows a single transition: setting -1 while the stored value is zero or more. Any other
	/// value, or -1 when the field is already negative, is ignored and success is still returned,
	/// so this setter can only move the field to -1.
	/// </summary>
	internal unsafe static int SetInt52(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal == -1 && *(int*)((long)t + 52L) >= 0)
		{
			*(int*)((long)t + 52L) = -1;
		}
		return 0;
	}

	/// <summary>
	/// Divides the sample count by the int at offset 276; with 8000 there, 16000 samples gives 2.0
	/// seconds. A zero rate yields 0.0 instead of an infinite result.
	/// </summary>
	internal unsafe static int SamplesToSeconds(CPhoneToneDecoder* t, int nSample, double* fSeconds)
	{
		if (*(int*)((long)t + 276L) == 0)
		{
			*fSeconds = 0.0;
		}
		else
		{
			*fSeconds = (double)nSample / *(int*)((long)t + 276L);
		}
		return 0;
	}

	internal unsafe static int GetChannel(CPhoneToneDecoder* t, int* pVal)
	{
		*pVal = *(int*)((long)t + 268L);
		return 0;
	}

	/// <summary>
	/// Selects which of four per-channel slots the channel accessors below use; only 0 to 3 pass
	/// the unsigned compare.
	/// </summary>
	internal unsafe static int SetChannel(CPhoneToneDecoder* t, int newVal)
	{
		if ((uint)newVal <= 3u)
		{
			*(int*)((long)t + 268L) = newVal;
			return 0;
		}
		return -2147024809;
	}

	/// <summary>
	/// Reads the slot for the current channel from a four-float array at offset 252, four bytes per
	/// float, so channel 2 reads offset 260. The array at 236 ends at 248 just before it, and this
	/// one ends at 264, just before the channel field at 268.
	/// </summary>
	internal unsafe static int GetChannelFloat252(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)(((long)(*(int*)((long)t + 268L)) << 2) + (long)t + 252L);
		return 0;
	}

	/// <summary>
	/// Rejects zero and negatives, then writes the current channel's slot. It calls wn with bit 1
	/// unconditionally, even when the value did not change.
	/// </summary>
	internal unsafe static int SetChannelFloat252(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal <= 0f)
		{
			return -2147024809;
		}
		*(float*)(((long)(*(int*)((long)t + 268L)) << 2) + (long)t + 252L) = newVal;
		Module1.wn(t, *(int*)((long)t + 276L), 1);
		return 0;
	}

	internal unsafe static int GetChannelFloat236(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)(((long)(*(int*)((long)t + 268L)) << 2) + (long)t + 236L);
		return 0;
	}

	internal unsafe static int SetChannelFloat236(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal <= 0f)
		{
			return -2147024809;
		}
		*(float*)(((long)(*(int*)((long)t + 268L)) << 2) + (long)t + 236L) = newVal;
		Module1.wn(t, *(int*)((long)t + 276L), 1);
		return 0;
	}

	/// <summary>
	/// Rejects positives. A negative value is stored, while zero is accepted but leaves the field
	/// as it was.
	/// </summary>
	internal unsafe static int SetFloat28(CPhoneToneDecoder* t, float pVal)
	{
		if (pVal > 0f)
		{
			return -2147024809;
		}
		if (pVal < 0f)
		{
			*(float*)((long)t + 28L) = pVal;
		}
		return 0;
	}

	internal unsafe static int GetFloat280(CPhoneToneDecoder* t, float* pVal)
	{
		*pVal = *(float*)((long)t + 280L);
		return 0;
	}

	/// <summary>
	/// Accepts only strictly negative values; zero fails.
	/// </summary>
	internal unsafe static int SetFloat280(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal >= 0f)
		{
			return -2147024809;
		}
		*(float*)((long)t + 280L) = newVal;
		return 0;
	}

	/// <summary>
	/// Closes the key handle held in the first int and zeros it, so a second call does nothing.
	/// </summary>
	internal unsafe static void RegKeyClose(CRegKey* t)
	{
		if (*(int*)t != 0)
		{
			Module1.RegCloseKey((HKEY__*)(*(int*)t));
			*(int*)t = 0;
		}
	}

	internal unsafe static void ComVariantClear(MyCOMHelper.CComVariant* t)
	{
		Module1.VariantClear((tagVARIANT*)t);
	}

	/// <summary>
	/// The first int points at a class name allocated with new[]. It is unregistered against the
	/// module handle that GetModuleHandleA(null) returns for the process executable, and then freed
	/// with DeleteArray. The pointer is not zeroed, so this must run only once per object.
	/// </summary>
	internal unsafe static void WindowClassUnregister(WindowClass* t)
	{
		if (*(int*)t != 0)
		{
			Module1.UnregisterClassA((sbyte*)(*(int*)t), Module1.GetModuleHandleA(null));
			Module1.DeleteArray((void*)(*(int*)t));
		}
	}

	/// <summary>
	/// Unlike most getters here, this one and GetInt24, GetInt36 and GetFloat32 check pVal for null
	/// and return a failing code.
	/// </summary>
	internal unsafe static int GetFloat28(CPhoneToneDecoder* t, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(float*)((long)t + 28L);
		return 0;
	}

	internal unsafe static int GetInt24(CPhoneToneDecoder* t, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(int*)((long)t + 24L);
		return 0;
	}

	/// <summary>
	/// A change calls wn with bit 8; SetInt36 and SetFloat32 do the same for their fields.
	/// </summary>
	internal unsafe static int SetInt24(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal != *(int*)((long)t + 24L))
		{
			*(int*)((long)t + 24L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 8);
		}
		else
		{
			*(int*)((long)t + 24L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetInt36(CPhoneToneDecoder* t, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(int*)((long)t + 36L);
		return 0;
	}

	internal unsafe static int SetInt36(CPhoneToneDecoder* t, int newVal)
	{
		if (newVal != *(int*)((long)t + 36L))
		{
			*(int*)((long)t + 36L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 8);
		}
		else
		{
			*(int*)((long)t + 36L) = newVal;
		}
		return 0;
	}

	internal unsafe static int GetFloat32(CPhoneToneDecoder* t, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = *(float*)((long)t + 32L);
		return 0;
	}

	internal unsafe static int SetFloat32(CPhoneToneDecoder* t, float newVal)
	{
		if (newVal != *(float*)((long)t + 32L))
		{
			*(float*)((long)t + 32L) = newVal;
			Module1.wn(t, *(int*)((long)t + 276L), 8);
		}
		else
		{
			*(float*)((long)t + 32L) = newVal;
		}
		return 0;
	}

	/// <summary>
	/// Returns false only when __native_dllmain_reason is 0 or 1, the process detach and attach
	/// codes, and __native_vcclrit_reason equals uint.MaxValue. A dllmain reason of uint.MaxValue,
	/// or any other vcclrit reason, allows native init.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NativeInitAllowed()
	{
		if (Module1.__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (Module1.__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return Module1.__native_dllmain_reason != 1u && Module1.__native_dllmain_reason != 0u;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the 16 bytes in GUID field order: a 4-byte int, two 2-byte shorts at offsets 4 and 6,
	/// then eight single bytes from 8 to 15. The managed Guid therefore matches the native value in
	/// the same byte order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		byte* p = (byte*)guid;
		return new Guid((uint)(*(int*)guid), *(ushort*)(p + 4), *(ushort*)(p + 6), p[8], p[9], p[10], p[11], p[12], p[13], p[14], p[15]);
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process init exists and has not run, or when native init exists, has not run
	/// and __native_startup_state is still zero.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsNativeInitialization()
	{
		return (Module1.HasPerProcess() && !Module1.initializedPerProcess) || (Module1.HasNative() && !Module1.initializedNative && (int)Module1.__native_startup_state == 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		return Module1.rv;
	}

	internal static void ResetInitialized()
	{
		Module1.initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		Module1.uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		Module1.isDefaultDomain = false;
	}

	internal static void ResetNativeState()
	{
		Module1.nativeState = (Progress.State)0;
	}

	internal static void ResetPerProcessState()
	{
		Module1.perProcessState = (Progress.State)0;
	}

	internal static void ResetVtablesState()
	{
		Module1.vtablesState = (Progress.State)0;
	}

	internal static void ResetPerAppDomainState()
	{
		Module1.perAppDomainState = (Progress.State)0;
	}

	/// <summary>
	/// Each initialization step first stores its own message in the error handle. If the step then
	/// throws, LanguageSupportInitialize reports that step's message.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* t)
	{
		Module1.SetErrorMessage((ErrorMessageHandle*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.InitializeDefaultDomain();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* t)
	{
		Module1.SetErrorMessage((ErrorMessageHandle*)t, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppDomainExit()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears the per-process flag. When sa is set, it also runs _cexit,
	/// resets __native_startup_state to zero and clears sa. It ends by clearing initializedNative.
	/// Afterwards NeedsNativeInitialization can report true again.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int NativeExitCallback(void* cookie)
	{
		Module1._exit_callback();
		Module1.initializedPerProcess = false;
		if (Module1.sa)
		{
			Module1._cexit();
			Module1.__native_startup_state = (__enative_startup_state)0;
			Module1.sa = false;
		}
		Module1.initializedNative = false;
		return 0;
	}

	/// <summary>
	/// Does nothing until initialized is nonzero, and the exchange on uninitialized lets only the
	/// first caller go on. That caller drops appDomainCount and runs the app-domain exit list. If
	/// the count reached zero, it also tears down the default domain.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (Module1.initialized != 0 && Interlocked.Exchange(ref Module1.uninitialized, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref Module1.appDomainCount) == 0;
			Module1.RunAppDomainExit();
			if (lastDomain)
			{
				Module1.UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the count that LanguageSupportInitialize took, after a failed load. If this cleanup
	/// throws, the original failure and the new one are wrapped together in
	/// ModuleLoadExceptionHandlerException. The bare catch covers thrown objects that are not
	/// Exception.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void CleanupOnFailure(LanguageSupport* t, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref Module1.appDomainCount) == 0;
			Module1.RunAppDomainExit();
			if (lastDomain)
			{
				Module1.UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			Module1.ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			Module1.ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* LanguageSupportCreate(LanguageSupport* t)
	{
		// The error handle sits at the start of the LanguageSupport object, so creating it only
		// allocates that handle, and LanguageSupportDestroy frees it.
		Module1.AllocErrorHandle((ErrorMessageHandle*)t);
		return t;
	}

	[SecurityCritical]
	internal unsafe static void LanguageSupportDestroy(LanguageSupport* t)
	{
		Module1.FreeErrorHandle((ErrorMessageHandle*)t);
	}

	/// <summary>
	/// The empty try with the increment in its finally makes the count and the counted flag change
	/// together, since a finally block is not broken off by an asynchronous thread abort. A later
	/// failure runs CleanupOnFailure only if the count was taken. It then throws
	/// ModuleLoadException with whatever message the last step stored.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void LanguageSupportInitialize(LanguageSupport* t)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			Module1.SetErrorMessage((ErrorMessageHandle*)t, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref Module1.appDomainCount);
				counted = true;
			}
			Module1.LanguageSupportInitializeCore(t);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				Module1.CleanupOnFailure(t, ex);
			}
			Module1.ThrowModuleLoadException(Module1.GetErrorMessage((ErrorMessageHandle*)t), ex);
		}
		catch
		{
			if (counted)
			{
				Module1.CleanupOnFailure(t, null);
			}
			Module1.ThrowModuleLoadException(Module1.GetErrorMessage((ErrorMessageHandle*)t), null);
		}
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores its value in the first int. SetErrorMessage
	/// later points it at a string, GetErrorMessage reads the string back, and FreeErrorHandle
	/// releases the handle and zeros the field.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ErrorMessageHandle* AllocErrorHandle(ErrorMessageHandle* t)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)t = (int)value.ToPointer();
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeErrorHandle(ErrorMessageHandle* t)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(int*)t);
		gchandle.Free();
		*(int*)t = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* t, string message)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(int*)t);
		gchandle.Target = message;
		return t;
	}

	[SecuritySafeCritical]
	internal unsafe static string GetErrorMessage(ErrorMessageHandle* t)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(int*)t);
		return (string)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetThreadContextHandle()
	{
		if (Module1.threadContextHandle != null)
		{
			IntPtr ptr = (IntPtr)Module1.threadContextHandle;
			return GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	/// <summary>
	/// Clears the stored handle and then has AllocThreadContextHandle allocate one for value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void SetThreadContext(object value)
	{
		Module1.threadContextHandle = null;
		Module1.AllocThreadContextHandle(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasThreadContext()
	{
		return Module1.GetThreadContext() != null;
	}

	/// <summary>
	/// The first call creates the lock object and starts the count at zero, and every call, the
	/// first included, adds one. N creates therefore need N DestroyThreadContext calls before the
	/// handle is freed; two creates leave 2, and one destroy leaves 1 and keeps the handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void CreateThreadContext()
	{
		if (!Module1.HasThreadContext())
		{
			Module1.SetThreadContext(new object());
			Module1.threadContextCount = 0;
		}
		Module1.threadContextCount = Module1.threadContextCount + 1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DestroyThreadContext()
	{
		// Decrements first, then frees the handle exactly when the count reaches zero.
		Module1.threadContextCount = Module1.threadContextCount - 1;
		if (Module1.threadContextCount == 0)
		{
			Module1.FreeThreadContextHandle();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LockThreadContext()
	{
		Monitor.Enter(Module1.GetThreadContext());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void UnlockThreadContext()
	{
		Monitor.Exit(Module1.GetThreadContext());
	}

	/// <summary>
	/// Locks only when a context exists and reports whether it did, so callers can skip locked work
	/// when there is no lock object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockThreadContext()
	{
		bool result = false;
		if (Module1.HasThreadContext())
		{
			Module1.LockThreadContext();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryUnlockThreadContext()
	{
		bool result = false;
		if (Module1.HasThreadContext())
		{
			Module1.UnlockThreadContext();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CreateAndCheckThreadContext()
	{
		Module1.CreateThreadContext();
		return Module1.HasThreadContext();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseThreadContext()
	{
		Module1.DestroyThreadContext();
	}

	/// <summary>
	/// Appends func to an exit list whose begin and end pointers are stored encoded and whose
	/// capacity, in four-byte entries, is *__pexit_list_size. It returns -1 for a null func, when
	/// no thread context exists, or when memory runs out, and 0 once func is stored. All list edits
	/// happen while the thread-context lock is held.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (Module1.TryLockThreadContext())
		{
			try
			{
				try
				{
					delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(*__ponexitend_e);
					// used is a byte count, and shifting right by two turns it into entries. The
					// list grows only when it is full: with capacity 32 and 31 entries, 31 < 31 is
					// false and the append fills the 32nd slot. The next call sees 31 < 32 and
					// grows.
					int used = (int)((byte*)end - (byte*)begin);
					if (*__pexit_list_size - 1u < (uint)used >> 2)
					{
						try
						{
							// Growth adds min(capacity in bytes, 2048) bytes, which doubles the
							// list up to 512 extra entries. Capacity 32 (128 bytes) becomes 64
							// (256 bytes), and 1024 (4096 bytes) becomes 1536 (6144 bytes). end is
							// rebuilt from the new block plus the old used bytes because
							// ReAllocHGlobal may move the block.
							uint size = *__pexit_list_size * 4u;
							uint grow = (size < 2048u) ? size : 2048u;
							IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(size + grow)));
							end = (delegate*<void>*)((byte*)block.ToPointer() + used);
							begin = (delegate*<void>*)block.ToPointer();
							uint count = *__pexit_list_size;
							*__pexit_list_size = count + ((512u < count) ? 512u : count);
						}
						catch (OutOfMemoryException)
						{
							// If the larger request fails, a second attempt adds room for just two
							// entries (8 bytes). If that also throws, the outer catch absorbs it
							// and registered stays null, so the method returns -1.
							IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4u + 8u)));
							end = (delegate*<void>*)((byte*)end + ((byte*)block.ToPointer() - (byte*)begin));
							begin = (delegate*<void>*)block.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 2u;
						}
					}
					*end = func;
					end++;
					// registered records success so the result can be chosen after the lock is
					// released in the finally block.
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)Module1.EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)Module1.EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				Module1.TryUnlockThreadContext();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Starts the module exit list with 128 bytes, room for 32 four-byte entries, and sets begin
	/// equal to end (both encoded) to mark it empty. It returns 1 only when a thread context
	/// exists; otherwise nothing is allocated and 0 is returned.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (Module1.CreateAndCheckThreadContext())
		{
			Module1.__onexitbegin_m = (delegate*<void>*)Module1.EncodePointer(Marshal.AllocHGlobal(128).ToPointer());
			Module1.__onexitend_m = Module1.__onexitbegin_m;
			Module1.__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the app-domain list the same way, but returns 1 even when no thread context exists
	/// and nothing was allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (Module1.CreateAndCheckThreadContext())
		{
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(Marshal.AllocHGlobal(128).ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value passed in is cast to an int and used as the metadata token of a method in
	/// this module. The resolved method's native entry point comes back as a function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveRuntimeFunction(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = Module1.GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Under the CRT lock of kind 0, pops each node from facetListHead, whose first field is the
	/// next pointer, and destroys and frees it, leaving the head null. The lock is taken inside a
	/// finally block, and the locked flag makes sure it is released only if it was actually taken.
	/// </summary>
	internal unsafe static void FacetListTidy()
	{
		int lockKind = 0;
		bool locked = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Module1.LockitAcquire(lockKind);
				locked = true;
			}
			while (Module1.facetListHead != null)
			{
				std._Fac_node* node = Module1.facetListHead;
				Module1.facetListHead = *(std._Fac_node**)node;
				Module1.FacetNodeDelete(node, 1u);
			}
		}
		finally
		{
			if (locked)
			{
				Module1.LockitRelease(lockKind);
			}
		}
	}

	/// <summary>
	/// Bit 0 of v decides whether the memory is freed after destruction: 1 destroys and frees, 0
	/// only destroys. t is returned either way, so after a free the returned pointer must not be
	/// used.
	/// </summary>
	internal unsafe static void* FacetNodeDelete(std._Fac_node* t, uint v)
	{
		Module1.FacetNodeDestroy(t);
		if ((v & 1u) != 0u)
		{
			Module1.delete((void*)t);
		}
		return (void*)t;
	}

	/// <summary>
	/// Queues FacetTidyAtExit on the app-domain exit list, so the facet list is emptied when the
	/// domain exits.
	/// </summary>
	internal unsafe static void RegisterFacetTidy()
	{
		Module1._atexit_m_appdomain(&Module1.FacetTidyAtExit);
	}

	internal static void FacetTidyAtExit()
	{
		Module1.FacetListTidy();
	}
}
