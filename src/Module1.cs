/*
 * Declares, in one partial class, the native entry points the program calls, together with static
 * fields pinned at fixed addresses that hold state shared across those calls. The entry points
 * come from the Windows kernel, user, GDI and shell libraries, the C and C++ runtimes, OpenGL with
 * GLU and GLEW, AVI reading with DrawDib output, OpenMP section scheduling and the hd library. No
 * member has a body: each is an extern declaration whose behavior is wholly the native function's,
 * so its argument types, calling convention and marshaling attributes are the whole contract a
 * caller must meet. Several of the libraries require a call order: AVIFileInit before any
 * AVIStream call and AVIFileExit last, SetPixelFormat before wglCreateContext and wglMakeCurrent,
 * a current context before glewInit or any gl call, and hdInitDevice before hdStartScheduler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

internal partial class Module1
{

	/// <summary>
	/// DecodePointer reverses EncodePointer and returns the original pointer. The reliability
	/// contract marks it as callable inside a constrained execution region, where it is promised
	/// not to corrupt state or fail. SuppressUnmanagedCodeSecurity skips the per-call stack walk
	/// for unmanaged code permission, so only the immediate caller's rights are checked.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Returns the encoded form of a null pointer. An encoded slot that holds "nothing" is
	/// generally not zero, so an empty slot is recognised by comparing it against this value rather
	/// than against raw null.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// EncodePointer mixes a per-process secret into the pointer. The result cannot be called or
	/// dereferenced until it goes back through DecodePointer.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// FixedAddressValueType keeps this static value-type field at one address for its whole
	/// lifetime. Native code can therefore hold a raw pointer to it without the garbage collector
	/// moving it.
	/// </summary>
	[FixedAddressValueType]
	internal static j.im sharedIm1;

	/// <summary>
	/// Pinned the same way as sharedIm1, so a pointer to it taken once stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static j.im sharedIm2;

	/// <summary>
	/// Third pinned field of the same type; all three have separate storage.
	/// </summary>
	[FixedAddressValueType]
	internal static j.im sharedIm3;

	/// <summary>
	/// Pinned int; native code that holds its address sees every managed write to it directly.
	/// </summary>
	[FixedAddressValueType]
	internal static int globalCount1;

	/// <summary>
	/// Pinned at a fixed address like the other progress states, so native code may keep a pointer
	/// to it between calls.
	/// </summary>
	[FixedAddressValueType]
	internal static k.Progress.State progressState1;

	/// <summary>
	/// Pinned bool. It is a managed bool, so native code reading it through a pointer must treat it
	/// as one byte.
	/// </summary>
	[FixedAddressValueType]
	internal static bool globalFlag;

	/// <summary>
	/// Second progress state; it has its own storage, separate from progressState1.
	/// </summary>
	[FixedAddressValueType]
	internal static k.Progress.State progressState2;

	/// <summary>
	/// Second pinned counter, separate from globalCount1.
	/// </summary>
	[FixedAddressValueType]
	internal static int globalCount2;

	/// <summary>
	/// Third progress state, pinned like the others.
	/// </summary>
	[FixedAddressValueType]
	internal static k.Progress.State progressState3;

	/// <summary>
	/// Fourth progress state, pinned like the others.
	/// </summary>
	[FixedAddressValueType]
	internal static k.Progress.State progressState4;

	/// <summary>
	/// Pinned registration record of type std._Fac_tidy_reg_t; its address stays constant for
	/// native code that links to it.
	/// </summary>
	[FixedAddressValueType]
	internal static std._Fac_tidy_reg_t facetTidyRegistration;

	/// <summary>
	/// Unsigned count paired with the two exit pointers below; it is 32 bits wide, so it cannot go
	/// negative and wraps past 4294967295.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Points to a slot holding a parameterless void function pointer; stepping the pointer walks a
	/// contiguous run of such slots up to __onexitend_app_domain.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End marker for the run that starts at __onexitbegin_app_domain; the slots between the two
	/// pointers hold the entries.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw pointer held at a fixed address so native code can read or replace it in place.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* initializationCookie;

	/// <summary>
	/// Integer state pinned for the same reason as initializationCookie; its values are set and
	/// read by code outside this class.
	/// </summary>
	[FixedAddressValueType]
	internal static int initializationState;

	/// <summary>
	/// SetLastError = true makes the marshaler capture the thread's last Win32 error right after
	/// the call, so Marshal.GetLastWin32Error returns it even if the runtime itself makes other
	/// calls first. The message argument is a null-terminated narrow string.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "ThrowLengthError", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void ThrowLengthError(sbyte* p0);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0; unlike memcpy it gives correct results when
	/// the two ranges overlap. The count is a 32-bit uint, so one call moves at most 4294967295
	/// bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Takes a null-terminated narrow message; a throwing call does not return normally.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "ThrowOutOfRange", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void ThrowOutOfRange(sbyte* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as the method name. The export is looked up by
	/// its decorated symbol exactly as written, and ExactSpelling = false lets the runtime also try
	/// an A-suffixed name if the plain one is not found.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "??2@YAPAXI@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* @new(uint p0);

	/// <summary>
	/// ThisCall passes the first argument as the C++ this pointer, so p0 is the storage being
	/// constructed and is also returned. p1 points to a pointer to the message text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "ExceptionConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "ExceptionDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void ExceptionDestruct(std.exception* p0);

	/// <summary>
	/// Copy-constructs p0 from p1. It shares its entry point name with the message overload, and
	/// the overload chosen in C# decides what is pushed as the second argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "ExceptionConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

	/// <summary>
	/// Undoes __CxxRegisterExceptionObject and must be given the same buffer; p1 tells it how the
	/// handler block ended.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__CxxUnregisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Returns the number of bytes the buffer passed to __CxxRegisterExceptionObject must hold;
	/// allocate at least that much before registering.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__CxxQueryExceptionSize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Reports whether the exception record at p0 is a rethrow of the exception already being
	/// handled, so a handler does not register the same object twice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__CxxDetectRethrow", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Saves the current C++ exception state into the caller-supplied buffer p1 and makes the
	/// exception described by p0 current. The buffer must stay alive until the matching unregister
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__CxxRegisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Decides whether a C++ catch clause matches the exception at p0. It returns a filter verdict
	/// for the structured exception handling dispatcher rather than a plain bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__CxxExceptionFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Raises a C++ exception; p0 is the thrown object and p1 describes its type for the catch
	/// matching above. StdCall matches this export, unlike most runtime imports here, which use
	/// Cdecl.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "_CxxThrowException", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Takes a container base as its this pointer and acts on the iterators registered with it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OrphanAll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void OrphanAll(std._Container_base0* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "??3@YAXPAX@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// Writes an int to the output stream at p0 and returns the same stream, so calls can be
	/// chained. The float, uint, double and ulong overloads share this entry point name, and the C#
	/// overload picked decides the bits passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamInsert", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamInsert(std.basic_ostream* p0, int p1);

	/// <summary>
	/// Writes exactly p2 raw bytes from p1 with no formatting; p2 is a 64-bit count, and embedded
	/// zero bytes are written like any other byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamWrite", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamWrite(std.basic_ostream* p0, sbyte* p1, long p2);

	/// <summary>
	/// Fills *p0 with the facet for locale p1 when it is null and returns the facet's category; the
	/// double pointer lets it create the facet on first use.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "GetCtypeCategory", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern uint GetCtypeCategory(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// Tests character p2 against the class mask p1. The one-byte bool return marshaling reads only
	/// the low byte; without it the marshaler would read four bytes and could see true where the
	/// native code returned false.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "CtypeIs", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CtypeIs(std.ctype* p0, short p1, sbyte p2);

	/// <summary>
	/// Returns the implementation object behind the process's global locale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "GetGlobalLocale", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern std.locale._Locimp* GetGlobalLocale();

	/// <summary>
	/// Closes the primitive begun by glBegin. Only vertex, normal, color and texture-coordinate
	/// style calls may come between the two, and other GL calls there raise GL_INVALID_OPERATION.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glEnd", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glEnd();

	/// <summary>
	/// Emits one vertex, using the current normal, color and texture coordinate, so those must be
	/// set before it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glVertex3f", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glVertex3f(float p0, float p1, float p2);

	/// <summary>
	/// Sets the current normal for the vertices that follow. Lighting expects unit length unless
	/// normalization is enabled; for example (0, 2, 0) lights twice as bright as (0, 1, 0).
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glNormal3f", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glNormal3f(float p0, float p1, float p2);

	/// <summary>
	/// Starts a primitive of the mode p0; it must be matched by glEnd before any state-changing GL
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glBegin", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glBegin(uint p0);

	/// <summary>
	/// Turns off the client array named by p0 so later draw calls stop reading from the pointer set
	/// for it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glDisableClientState", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glDisableClientState(uint p0);

	/// <summary>
	/// Draws p1 indices of type p2 read from p3 with primitive mode p0. Every enabled client array
	/// must still point at live, unmoved memory at this moment, which for managed arrays means they
	/// are pinned until the call returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glDrawElements", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glDrawElements(uint p0, int p1, uint p2, void* p3);

	/// <summary>
	/// Records where vertices live: p0 components each (2, 3 or 4), type p1, p2 bytes apart,
	/// starting at p3. A stride of 0 means tightly packed, so three floats give 12 bytes per
	/// vertex. The pointer is only stored here and read at draw time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glVertexPointer", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glVertexPointer(int p0, uint p1, int p2, void* p3);

	/// <summary>
	/// Like glVertexPointer but always three components per normal, so only type, stride and
	/// pointer are passed; the same lifetime rule applies to p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glNormalPointer", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glNormalPointer(uint p0, int p1, void* p2);

	/// <summary>
	/// Enables the client array p0; draw calls read from it only while it is enabled.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glEnableClientState", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glEnableClientState(uint p0);

	/// <summary>
	/// Tessellates a cylinder along +z from 0 to height p3 with base radius p1, top radius p2, p4
	/// slices and p5 stacks; a top radius of 0 yields a cone. p0 must be a quadric from
	/// gluNewQuadric.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluCylinder", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void gluCylinder(GLUquadric* p0, double p1, double p2, double p3, int p4, int p5);

	/// <summary>
	/// Draws a flat ring in the z = 0 plane between inner radius p1 and outer radius p2; an inner
	/// radius of 0 gives a full disk.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluDisk", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void gluDisk(GLUquadric* p0, double p1, double p2, int p3, int p4);

	/// <summary>
	/// Allocates a quadric object and returns null when memory runs out, so check the result before
	/// passing it to the other glu drawing calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluNewQuadric", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern GLUquadric* gluNewQuadric();

	/// <summary>
	/// Ends the display list started by glNewList; nesting glNewList calls is an error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glEndList", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glEndList();

	/// <summary>
	/// Begins recording into list p0; the mode p1 chooses compile-only or compile-and-execute. Only
	/// GL commands, not client memory pointers, are captured, because client array data is copied
	/// at record time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glNewList", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glNewList(uint p0, uint p1);

	/// <summary>
	/// Reserves p0 contiguous list names and returns the first; a return of 5 for p0 = 3 means
	/// lists 5, 6 and 7. A return of 0 means none were reserved.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGenLists", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint glGenLists(int p0);

	/// <summary>
	/// Sets one scalar parameter p1, such as an attenuation factor, on light p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glLightf", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glLightf(uint p0, uint p1, float p2);

	/// <summary>
	/// Sets a vector parameter from the floats at p2. A GL_POSITION is transformed by the modelview
	/// matrix current at this call, and a w of 0 makes the light directional.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glLightfv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glLightfv(uint p0, uint p1, float* p2);

	/// <summary>
	/// Returns the numeric id behind the locale id object at p0; facets are looked up by this
	/// number.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "LocaleIdValue", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern uint LocaleIdValue(std.locale.id* p0);

	/// <summary>
	/// Returns the locale implementation, creating it if needed; pairs with GetGlobalLocale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "LocaleInit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern std.locale._Locimp* LocaleInit();

	/// <summary>
	/// Has no library attribute; PreserveSig keeps the signature exactly as declared, so the raw
	/// pointer comes back with no HRESULT translation. The size is a 32-bit uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateNative(uint p0);

	/// <summary>
	/// Constructs a bad_cast at p0 from the narrow message p1 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "BadCastConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.bad_cast* BadCastConstruct(std.bad_cast* p0, sbyte* p1);

	/// <summary>
	/// Registers the facet at p0 so it is kept for cleanup at exit.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "FacetRegister", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void FacetRegister(std.locale.facet* p0);

	/// <summary>
	/// Acquires the runtime lock of kind p0. It must be paired with LockitDestruct using the same
	/// value, or the lock stays held.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "LockitConstruct", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void LockitConstruct(int p0);

	/// <summary>
	/// Releases the lock of kind p0 acquired by LockitConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "LockitDestruct", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void LockitDestruct(int p0);

	/// <summary>
	/// Decrements the facet's reference count and returns a facet pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "FacetDecref", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.locale.facet* FacetDecref(std.locale.facet* p0);

	/// <summary>
	/// Float overload of OstreamInsert on the same entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamInsert", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamInsert(std.basic_ostream* p0, float p1);

	/// <summary>
	/// Runs registered exit handlers, flushes the C runtime streams and ends the process with code
	/// p0; it does not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "exit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void exit(int p0);

	/// <summary>
	/// One-argument form reads the current field width without changing it; the two-argument
	/// overload below sets it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosWidth", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern long IosWidth(std.ios_base* p0);

	/// <summary>
	/// Returns the stream tied to p0, which is flushed before p0 does input or output.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosTie", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* IosTie(std.basic_ios* p0);

	/// <summary>
	/// True only when no error state bit is set on the stream; one-byte bool marshaling as with
	/// CtypeIs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosGood", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IosGood(std.ios_base* p0);

	/// <summary>
	/// True while an exception is propagating and no handler has caught it yet.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "UncaughtException", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool UncaughtException();

	/// <summary>
	/// Flushes the stream's buffer and returns the stream for chaining.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamFlush", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamFlush(std.basic_ostream* p0);

	/// <summary>
	/// Runs the stream's post-output step on p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamSuffix", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void OstreamSuffix(std.basic_ostream* p0);

	/// <summary>
	/// Returns the stream's current format flags as an int bit set.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosFlags", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int IosFlags(std.ios_base* p0);

	/// <summary>
	/// Writes up to p2 bytes from p1 into the buffer and returns how many were written, which can
	/// be less than p2 when the sink fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPutN", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern long StreambufPutN(std.basic_streambuf* p0, sbyte* p1, long p2);

	/// <summary>
	/// Writes one character and returns it, or an end-of-file value on failure, so test the result
	/// against that value rather than against the character.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPutChar", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StreambufPutChar(std.basic_streambuf* p0, sbyte p1);

	/// <summary>
	/// Returns the stream buffer behind the stream object; the stream does not give up ownership of
	/// it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosRdbuf", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_streambuf* IosRdbuf(std.basic_ios* p0);

	/// <summary>
	/// Returns the fill character used to pad output up to the field width.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosFill", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte IosFill(std.basic_ios* p0);

	/// <summary>
	/// Sets the field width to p1 and returns the previous width; formatted inserts usually reset
	/// it to 0 after one use.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosWidth", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern long IosWidth(std.ios_base* p0, long p1);

	/// <summary>
	/// Releases the native resource at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "ReleasePointer", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void ReleasePointer(void* p0);

	/// <summary>
	/// Sets the state bits p1; the flag p2 is passed through as a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosSetState", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void IosSetState(std.basic_ios* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Turns on capability p0 until glDisable; state persists across frames.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glEnable", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glEnable(uint p0);

	/// <summary>
	/// Multiplies the current matrix by a rotation of p0 degrees about (p1, p2, p3); the axis is
	/// normalized for you. For example, (90, 0, 0, 1) maps +x onto +y.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glRotatef", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glRotatef(float p0, float p1, float p2, float p3);

	/// <summary>
	/// Multiplies the current matrix by the 16 doubles at p0, read in column-major order, so the
	/// translation sits at indices 12, 13 and 14.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glMultMatrixd", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glMultMatrixd(double* p0);

	/// <summary>
	/// Turns off capability p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glDisable", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glDisable(uint p0);

	/// <summary>
	/// Sets the current color with alpha p3; alpha affects output only when blending or alpha
	/// testing is enabled.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glColor4f", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glColor4f(float p0, float p1, float p2, float p3);

	/// <summary>
	/// Sets material parameter p1 on face p0 from the floats at p2; colors need four floats.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glMaterialfv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glMaterialfv(uint p0, uint p1, float* p2);

	/// <summary>
	/// Restores the matrix saved by the matching glPushMatrix; popping an empty stack raises
	/// GL_STACK_UNDERFLOW and leaves the matrix unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glPopMatrix", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glPopMatrix();

	/// <summary>
	/// Replays display list p0; a name with no list does nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glCallList", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glCallList(uint p0);

	/// <summary>
	/// Chooses fill, line or point rendering p1 for the faces p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glPolygonMode", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glPolygonMode(uint p0, uint p1);

	/// <summary>
	/// Non-uniform scale also scales normals, so lighting looks wrong unless normalization is
	/// enabled.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glScalef", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glScalef(float p0, float p1, float p2);

	/// <summary>
	/// Multiplies the current matrix by a translation; it is applied to vertices before transforms
	/// issued earlier.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTranslatef", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glTranslatef(float p0, float p1, float p2);

	/// <summary>
	/// Saves a copy of the current matrix; each push needs a pop, and overflowing the stack raises
	/// GL_STACK_OVERFLOW.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glPushMatrix", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glPushMatrix();

	/// <summary>
	/// Sets the current color with alpha fixed at 1.0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glColor3f", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glColor3f(float p0, float p1, float p2);

	/// <summary>
	/// Draws a sphere of radius p1 centered at the origin with p2 slices and p3 stacks.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluSphere", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void gluSphere(GLUquadric* p0, double p1, int p2, int p3);

	/// <summary>
	/// Sets whether the quadric renders as fill, lines, silhouette or points.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluQuadricDrawStyle", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void gluQuadricDrawStyle(GLUquadric* p0, uint p1);

	/// <summary>
	/// Multiplies the current matrix by a view looking from eye (p0, p1, p2) toward (p3, p4, p5)
	/// with up (p6, p7, p8). It is normally called after glLoadIdentity, and the up vector must not
	/// be parallel to the view direction.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluLookAt", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void gluLookAt(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8);

	/// <summary>
	/// Writes p2 items of p1 bytes each and returns the count of whole items written; a smaller
	/// count means an error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fwrite", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Frees memory from malloc; a null pointer is accepted and does nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void free(void* p0);

	/// <summary>
	/// Builds a full mipmap chain, rescaling the image to power-of-two sizes when needed. It
	/// returns 0 on success or a GLU error code that gluErrorString can describe.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluBuild2DMipmaps", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int gluBuild2DMipmaps(uint p0, int p1, int p2, int p3, uint p4, uint p5, void* p6);

	/// <summary>
	/// Sets an integer texture parameter, such as filtering or wrap mode, on the bound texture.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTexParameteri", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glTexParameteri(uint p0, uint p1, int p2);

	/// <summary>
	/// Allocates and fills level p1 of the bound texture from p8. Each row of source data is
	/// assumed aligned to the current unpack alignment, which defaults to 4 bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTexImage2D", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glTexImage2D(uint p0, int p1, int p2, int p3, int p4, int p5, uint p6, uint p7, void* p8);

	/// <summary>
	/// Makes texture p1 current for target p0; later texture calls affect it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glBindTexture", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glBindTexture(uint p0, uint p1);

	/// <summary>
	/// Writes p0 new texture names into the array at p1, which must have room for p0 uints.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGenTextures", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glGenTextures(int p0, uint* p1);

	/// <summary>
	/// Flushes and closes the stream; the pointer must not be used afterwards, even if the call
	/// fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fclose", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fclose(_iobuf* p0);

	/// <summary>
	/// Moves the file position by p1 from origin p2; the offset is a 32-bit int, so it reaches only
	/// about 2 GiB, while _fseeki64 takes 64 bits.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fseek", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fseek(_iobuf* p0, int p1, int p2);

	/// <summary>
	/// Returns the count of whole items read. Asking for 100 items of 4 bytes with 250 bytes left
	/// returns 62, and the two trailing bytes are still read into the buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fread", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Returns null when memory cannot be allocated; the size is a 32-bit uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* malloc(uint p0);

	/// <summary>
	/// Opens the narrow path p0 in mode p1 and returns null on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fopen", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Unsigned int overload on the shared OstreamInsert entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamInsert", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamInsert(std.basic_ostream* p0, uint p1);

	/// <summary>
	/// Double overload on the shared OstreamInsert entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamInsert", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamInsert(std.basic_ostream* p0, double p1);

	/// <summary>
	/// Reads up to p2 raw bytes into p1 with no parsing and no terminator added.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamRead", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamRead(std.basic_istream* p0, sbyte* p1, long p2);

	/// <summary>
	/// Converts external bytes in [p2, p3) to internal characters in [p5, p6), storing where each
	/// side stopped in *p4 and *p7. It returns ok (0), partial (1), error (2) or noconv (3); on
	/// partial, resume from the stored positions with the same state in *p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "CodecvtIn", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int CodecvtIn(std.codecvt* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	/// <summary>
	/// Reverse of CodecvtIn, with the same argument layout and result codes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "CodecvtOut", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int CodecvtOut(std.codecvt* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	/// <summary>
	/// Start of the get area; the get area keeps eback &lt;= gptr &lt;= egptr.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufEback", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufEback(std.basic_streambuf* p0);

	/// <summary>
	/// Next character to read. With eback at 1000, gptr at 1004 and egptr at 1010, six characters
	/// remain.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGptr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufGptr(std.basic_streambuf* p0);

	/// <summary>
	/// Next free slot in the put area; pbase &lt;= pptr &lt;= epptr, and pptr minus pbase is the
	/// count of buffered output.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPptr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufPptr(std.basic_streambuf* p0);

	/// <summary>
	/// One past the last readable character of the get area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufEgptr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufEgptr(std.basic_streambuf* p0);

	/// <summary>
	/// Constructs the base stream object at p0 in place and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ios* IosConstruct(std.basic_ios* p0);

	/// <summary>
	/// Constructs an output stream at p0 over buffer p1; p2 and p3 are passed through unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamConstruct(std.basic_ostream* p0, std.basic_streambuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	/// <summary>
	/// Input counterpart of OstreamConstruct with the same argument layout.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamConstruct(std.basic_istream* p0, std.basic_streambuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	/// <summary>
	/// Writes any bytes needed to return the conversion state to its initial shift into [p2, p3)
	/// and stores the stop point in *p4.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "CodecvtUnshift", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int CodecvtUnshift(std.codecvt* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	/// <summary>
	/// Constructs the stream buffer at p0 in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_streambuf* StreambufConstruct(std.basic_streambuf* p0);

	/// <summary>
	/// Builds the buffer's locale in caller-supplied storage p1 and returns p1, so p1 must be large
	/// enough for a locale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGetLocale", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.locale* StreambufGetLocale(std.basic_streambuf* p0, std.locale* p1);

	/// <summary>
	/// Sets the get area to start p1, current p2 and end p3; the three must keep p1 &lt;= p2 &lt;=
	/// p3.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufSetGet", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufSetGet(std.basic_streambuf* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// Initializes the buffer's get and put pointers to their empty state.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufInit", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufInit(std.basic_streambuf* p0);

	/// <summary>
	/// Overload that points the buffer at externally owned pointer and count cells p1 through p6
	/// instead of its own.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufInit", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufInit(std.basic_streambuf* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	/// <summary>
	/// Sets the put area so both the start and the current position are p1, with end p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufSetPut", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufSetPut(std.basic_streambuf* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Converts a narrow character using the stream's locale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosWiden", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte IosWiden(std.basic_ios* p0, sbyte p1);

	/// <summary>
	/// Codecvt counterpart of GetCtypeCategory with the same fill-on-null pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "GetCodecvtCategory", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern uint GetCodecvtCategory(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// Parses a float from the stream into *p1 and returns the stream; on failure the fail bit is
	/// set.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamExtract", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamExtract(std.basic_istream* p0, float* p1);

	/// <summary>
	/// Start of the put area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPbase", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufPbase(std.basic_streambuf* p0);

	/// <summary>
	/// Three-pointer form: start p1, current p2 and end p3, which must stay ordered.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufSetPut", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufSetPut(std.basic_streambuf* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// True when the facet converts nothing, so bytes can be copied straight across and the codecvt
	/// calls skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "CodecvtAlwaysNoconv", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CodecvtAlwaysNoconv(std.codecvt_base* p0);

	/// <summary>
	/// Opens the narrow path p0 with integer options p1 and p2 and returns the file it opened.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OpenFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern _iobuf* OpenFile(sbyte* p0, int p1, int p2);

	/// <summary>
	/// Advances the get pointer by p1 characters; p1 must not carry it past the end of the get
	/// area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGetBump", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufGetBump(std.basic_streambuf* p0, int p1);

	/// <summary>
	/// Runs the output stream destructor without freeing its storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void OstreamDestruct(std.basic_ostream* p0);

	/// <summary>
	/// Writes buffered output to the file; for an input stream its effect is not defined by the C
	/// standard.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fflush", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fflush(_iobuf* p0);

	/// <summary>
	/// Sets the buffering mode p2 and size p3, optionally with caller buffer p1, which must outlive
	/// the stream. It has to be called before any other I/O on the stream.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "setvbuf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

	/// <summary>
	/// Restores a position saved by fgetpos; the position is a 64-bit value, so large files are
	/// covered.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fsetpos", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fsetpos(_iobuf* p0, long* p1);

	/// <summary>
	/// Saves the current position into *p1 for a later fsetpos.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fgetpos", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fgetpos(_iobuf* p0, long* p1);

	/// <summary>
	/// 64-bit form of fseek, so offsets beyond 2 GiB can be expressed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "_fseeki64", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int _fseeki64(_iobuf* p0, long p1, int p2);

	/// <summary>
	/// Copies p3 bytes into p0 only if p1, the destination size, is at least p3; otherwise it
	/// fails, clears the destination and returns a nonzero error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "memcpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	/// <summary>
	/// Returns the next byte as 0 to 255, or -1 at end of file or on error, so keep the int result
	/// rather than narrowing it to a byte first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fgetc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fgetc(_iobuf* p0);

	/// <summary>
	/// Pushes p0 back so the next read returns it; only one push-back is guaranteed, and pushing -1
	/// fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "ungetc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int ungetc(int p0, _iobuf* p1);

	/// <summary>
	/// Writes the low byte of p0 and returns it, or -1 on error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "fputc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fputc(int p0, _iobuf* p1);

	/// <summary>
	/// Releases the per-stream lock taken by _lock_file; calls must be paired on the same stream.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "_unlock_file", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void _unlock_file(_iobuf* p0);

	/// <summary>
	/// Holds the stream's lock so a sequence of operations is not interleaved with other threads.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "_lock_file", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void _lock_file(_iobuf* p0);

	/// <summary>
	/// Runs the buffer destructor without freeing storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufDestruct(std.basic_streambuf* p0);

	/// <summary>
	/// Runs the input stream destructor without freeing storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void IstreamDestruct(std.basic_istream* p0);

	/// <summary>
	/// One past the last writable slot of the put area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufEpptr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufEpptr(std.basic_streambuf* p0);

	/// <summary>
	/// Returns how many characters remain in the get area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGetAvailable", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StreambufGetAvailable(std.basic_streambuf* p0);

	/// <summary>
	/// Advances the get pointer by one and returns the position it held before.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGetIncrement", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufGetIncrement(std.basic_streambuf* p0);

	/// <summary>
	/// Returns how many slots remain in the put area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPutAvailable", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StreambufPutAvailable(std.basic_streambuf* p0);

	/// <summary>
	/// Returns a character count from the buffer's get side.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGetCount", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int StreambufGetCount(std.basic_streambuf* p0);

	/// <summary>
	/// Prepares the input stream before extraction and returns whether reading may proceed; p1
	/// controls whether leading whitespace is kept.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamPrefix", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IstreamPrefix(std.basic_istream* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Runs the base stream destructor without freeing storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void IosDestruct(std.basic_ios* p0);

	/// <summary>
	/// Sets the flags p1 within mask p2, leaving bits outside the mask untouched, and returns the
	/// previous flags.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosSetFlags", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int IosSetFlags(std.ios_base* p0, int p1, int p2);

	/// <summary>
	/// Writes the wide path of the special folder p2 into p1, which must hold at least 260
	/// characters. p3 nonzero creates the folder if it is missing, and a zero return means failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("shell32.dll", ExactSpelling = false, EntryPoint = "SHGetSpecialFolderPathW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SHGetSpecialFolderPathW(HWND__* p0, char* p1, int p2, int p3);

	/// <summary>
	/// Returns the system metric named by p0, or 0 when the index is unknown.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", ExactSpelling = false, EntryPoint = "GetSystemMetrics", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern int GetSystemMetrics(int p0);

	/// <summary>
	/// Returns a pseudo-random value from 0 to RAND_MAX, which is 32767 here. Dividing by 32768.0
	/// maps it into [0, 1).
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "rand", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern int rand();

	/// <summary>
	/// Stores the current tick count in *p0. Elapsed seconds are the tick difference divided by the
	/// frequency: 2,500,000 ticks at 10,000,000 per second is 0.25 s.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "QueryPerformanceCounter", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int QueryPerformanceCounter(_LARGE_INTEGER* p0);

	/// <summary>
	/// Stores the tick rate per second; it does not change while the system runs, so it can be read
	/// once.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "QueryPerformanceFrequency", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

	/// <summary>
	/// True when the fail or bad bit is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosFail", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IosFail(std.ios_base* p0);

	/// <summary>
	/// Steps the get pointer back by one and returns its new value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufGetDecrement", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufGetDecrement(std.basic_streambuf* p0);

	/// <summary>
	/// Advances the put pointer by p1; p1 must not carry it past the end of the put area.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPutBump", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreambufPutBump(std.basic_streambuf* p0, int p1);

	/// <summary>
	/// Advances the put pointer by one and returns the position it held before.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreambufPutIncrement", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte* StreambufPutIncrement(std.basic_streambuf* p0);

	/// <summary>
	/// Replaces the stream state with p1; p2 is passed through as a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosClear", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void IosClear(std.basic_ios* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Inserts an unsigned int through its own entry point, separate from the OstreamInsert
	/// overloads.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamInsertUnsigned", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamInsertUnsigned(std.basic_ostream* p0, uint p1);

	/// <summary>
	/// Sets a scalar fog parameter, such as density, start or end.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glFogf", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glFogf(uint p0, float p1);

	/// <summary>
	/// Sets a vector fog parameter from the floats at p1; the fog color needs four.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glFogfv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glFogfv(uint p0, float* p1);

	/// <summary>
	/// Integer form, used for the fog mode.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glFogi", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glFogi(uint p0, int p1);

	/// <summary>
	/// Sets how texture color combines with fragment color for the active texture unit.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTexEnvf", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glTexEnvf(uint p0, uint p1, float p2);

	/// <summary>
	/// Chooses which material property tracks glColor; it takes effect only while color material is
	/// enabled.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glColorMaterial", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glColorMaterial(uint p0, uint p1);

	/// <summary>
	/// Discards fragments whose alpha fails comparison p0 against p1; p1 is clamped to 0..1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glAlphaFunc", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glAlphaFunc(uint p0, float p1);

	/// <summary>
	/// Sets the source and destination blend factors; it matters only while blending is enabled.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glBlendFunc", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glBlendFunc(uint p0, uint p1);

	/// <summary>
	/// Gives the implementation a quality or speed preference for the behavior p0; the
	/// implementation may ignore it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glHint", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glHint(uint p0, uint p1);

	/// <summary>
	/// Sets the comparison used by the depth test.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glDepthFunc", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glDepthFunc(uint p0);

	/// <summary>
	/// Sets the value glClear writes into the depth buffer; it is clamped to 0..1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glClearDepth", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glClearDepth(double p0);

	/// <summary>
	/// Sets the color glClear writes into the color buffer; components are clamped to 0..1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glClearColor", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glClearColor(float p0, float p1, float p2, float p3);

	/// <summary>
	/// Chooses flat or smooth shading of primitives.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glShadeModel", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glShadeModel(uint p0);

	/// <summary>
	/// Binds rendering context p1 to device context p0 on the calling thread; GL calls before this,
	/// or on another thread, have no context. It returns 0 on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "wglMakeCurrent", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int wglMakeCurrent(HDC__* p0, HGLRC__* p1);

	/// <summary>
	/// Creates a rendering context for a device context whose pixel format is already set, and
	/// returns null on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "wglCreateContext", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HGLRC__* wglCreateContext(HDC__* p0);

	/// <summary>
	/// Applies pixel format p1 to p0; a window's format can be set only once.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "SetPixelFormat", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SetPixelFormat(HDC__* p0, int p1, tagPIXELFORMATDESCRIPTOR* p2);

	/// <summary>
	/// Returns the 1-based index of the closest matching format, or 0 when none fits.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "ChoosePixelFormat", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1);

	/// <summary>
	/// Presents the back buffer of a double-buffered format; it returns 0 on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "SwapBuffers", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SwapBuffers(HDC__* p0);

	/// <summary>
	/// Writes the integer state p0 into p1, which must hold as many ints as the query returns, for
	/// example 4 for the viewport.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGetIntegerv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glGetIntegerv(uint p0, int* p1);

	/// <summary>
	/// Double form of glGetIntegerv; a matrix query needs room for 16 doubles.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGetDoublev", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glGetDoublev(uint p0, double* p1);

	/// <summary>
	/// Float form of glMultMatrixd, also column-major.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glMultMatrixf", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glMultMatrixf(float* p0);

	/// <summary>
	/// Clears the buffers selected by the bit mask p0 to their clear values.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glClear", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glClear(uint p0);

	/// <summary>
	/// Selects which color buffer receives drawing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glDrawBuffer", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glDrawBuffer(uint p0);

	/// <summary>
	/// Pointer form of glVertex3f; three floats are read from p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glVertex3fv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glVertex3fv(float* p0);

	/// <summary>
	/// Pointer form of glNormal3f; three floats are read from p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glNormal3fv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glNormal3fv(float* p0);

	/// <summary>
	/// Sets plane p0 from four doubles (a, b, c, d) at p1, transformed by the modelview matrix
	/// current at this call. Points with ax + by + cz + d &gt;= 0 are kept, so (0, -1, 0, 2) keeps
	/// y &lt;= 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glClipPlane", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glClipPlane(uint p0, double* p1);

	/// <summary>
	/// Multiplies by a perspective projection with vertical field p0 in degrees and aspect p1. Near
	/// p2 must be positive, and a very small near value reduces depth precision.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluPerspective", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void gluPerspective(double p0, double p1, double p2, double p3);

	/// <summary>
	/// Maps normalized device coordinates to the window rectangle with corner (p0, p1) and size p2
	/// by p3 in pixels.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glViewport", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glViewport(int p0, int p1, int p2, int p3);

	/// <summary>
	/// Multiplies by an orthographic projection over the rectangle given, with near and far fixed
	/// at -1 and 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluOrtho2D", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void gluOrtho2D(double p0, double p1, double p2, double p3);

	/// <summary>
	/// Replaces the current matrix of the active mode with identity.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glLoadIdentity", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glLoadIdentity();

	/// <summary>
	/// Chooses which matrix stack the following matrix calls affect.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glMatrixMode", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glMatrixMode(uint p0);

	/// <summary>
	/// Milliseconds since startup as a uint that wraps about every 49.7 days. Subtracting as uint
	/// keeps elapsed times correct across the wrap: 5 minus 4294967290 gives 11.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "GetTickCount", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint GetTickCount();

	/// <summary>
	/// Sets a scalar material parameter; shininess is limited to 0 to 128.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glMaterialf", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glMaterialf(uint p0, uint p1, float p2);

	/// <summary>
	/// Ends thread p0 immediately with exit code p1, without letting the thread run its own cleanup
	/// or release what it holds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "TerminateThread", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int TerminateThread(void* p0, uint p1);

	/// <summary>
	/// Sets thread p0's priority level p1; it returns 0 on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "SetThreadPriority", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SetThreadPriority(void* p0, int p1);

	/// <summary>
	/// Takes the device id as a uint; standard output is -11, which reads as 4294967285 in this
	/// unsigned form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "GetStdHandle", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* GetStdHandle(uint p0);

	/// <summary>
	/// Sets console colors: the low four bits are foreground and the next four background, so 12
	/// (red plus intensity) gives bright red text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "SetConsoleTextAttribute", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SetConsoleTextAttribute(void* p0, ushort p1);

	/// <summary>
	/// Returns the device context of window p0, or of the whole screen when p0 is null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", ExactSpelling = false, EntryPoint = "GetDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HDC__* GetDC(HWND__* p0);

	/// <summary>
	/// Swaps the iterator bookkeeping of two container bases.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "SwapAll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void SwapAll(std._Container_base0* p0, std._Container_base0* p1);

	/// <summary>
	/// Copies the exception pointer p1 into p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__ExceptionPtrCopy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Returns a pointer to the first byte equal to p1 within p2 bytes, or null when none matches.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "memchr", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* memchr(void* p0, int p1, uint p2);

	/// <summary>
	/// Parses a leading number from the narrow string. It returns 0.0 when no digits are found, so
	/// "0" and "abc" give the same result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "atof", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern double atof(sbyte* p0);

	/// <summary>
	/// Integer form of atof, with the same 0-on-failure ambiguity; out-of-range input is not
	/// reported.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "atoi", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int atoi(sbyte* p0);

	/// <summary>
	/// Emits a vertex with z at 0 and w at 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glVertex2f", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glVertex2f(float p0, float p1);

	/// <summary>
	/// Sets the texture coordinate for the vertices that follow.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTexCoord2f", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glTexCoord2f(float p0, float p1);

	/// <summary>
	/// Sets generation mode p2 for texture coordinate p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTexGeni", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glTexGeni(uint p0, uint p1, int p2);

	/// <summary>
	/// p1 is a GL boolean byte; 1 makes the quadric emit texture coordinates.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluQuadricTexture", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void gluQuadricTexture(GLUquadric* p0, byte p1);

	/// <summary>
	/// Chooses no normals, one per face, or one per vertex for quadric output.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluQuadricNormals", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void gluQuadricNormals(GLUquadric* p0, uint p1);

	/// <summary>
	/// Opens a DrawDib handle; it returns null on failure and is released with DrawDibClose.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvfw32.dll", ExactSpelling = false, EntryPoint = "DrawDibOpen", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* DrawDibOpen();

	/// <summary>
	/// Shuts down the AVI library after all streams and frame objects are released; each
	/// AVIFileInit needs one exit.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIFileExit", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void AVIFileExit();

	/// <summary>
	/// Releases a stream reference and returns the count remaining; 0 means the stream is freed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamRelease", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint AVIStreamRelease(IAVIStream* p0);

	/// <summary>
	/// Frees the frame decompressor; frame pointers from AVIStreamGetFrame are invalid afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamGetFrameClose", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AVIStreamGetFrameClose(IGetFrame* p0);

	/// <summary>
	/// Closes a DrawDib handle from DrawDibOpen.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvfw32.dll", ExactSpelling = false, EntryPoint = "DrawDibClose", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DrawDibClose(void* p0);

	/// <summary>
	/// Deletes a GDI object; it fails if the object is still selected into a device context.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "DeleteObject", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DeleteObject(void* p0);

	/// <summary>
	/// Replaces a sub-rectangle of an existing texture level without reallocating it; offset plus
	/// size must stay inside the texture.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glTexSubImage2D", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glTexSubImage2D(uint p0, int p1, int p2, int p3, int p4, int p5, uint p6, uint p7, void* p8);

	/// <summary>
	/// Draws the bits p7 described by header p6 into p1 at (p2, p3) with size p4 by p5, from source
	/// rectangle p8 to p11, with flags p12. A destination width of -1 means use the source width.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvfw32.dll", ExactSpelling = false, EntryPoint = "DrawDibDraw", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DrawDibDraw(void* p0, HDC__* p1, int p2, int p3, int p4, int p5, tagBITMAPINFOHEADER* p6, void* p7, int p8, int p9, int p10, int p11, uint p12);

	/// <summary>
	/// Returns a packed DIB, a header followed by pixels, for frame p1, or null on failure. The
	/// buffer belongs to the frame object and is valid only until the next call or close.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamGetFrame", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* AVIStreamGetFrame(IGetFrame* p0, int p1);

	/// <summary>
	/// Prepares decompression of p0 to the format p1; a null p1 lets the library choose. It returns
	/// null when no decompressor fits.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamGetFrameOpen", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern IGetFrame* AVIStreamGetFrameOpen(IAVIStream* p0, tagBITMAPINFOHEADER* p1);

	/// <summary>
	/// Selects object p1 into p0 and returns the object it replaced, which should be selected back
	/// before p0 or p1 is deleted.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "SelectObject", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* SelectObject(HDC__* p0, void* p1);

	/// <summary>
	/// Creates a bitmap and stores a pointer to its pixel memory in *p3; that memory belongs to the
	/// bitmap and dies with DeleteObject. Rows are padded to 4 bytes: 257 pixels at 24 bits is 771
	/// bytes, stored as 772.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "CreateDIBSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HBITMAP__* CreateDIBSection(HDC__* p0, tagBITMAPINFO* p1, uint p2, void** p3, void* p4, uint p5);

	/// <summary>
	/// Converts sample index p1 to milliseconds; it returns -1 on error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamSampleToTime", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AVIStreamSampleToTime(IAVIStream* p0, int p1);

	/// <summary>
	/// Returns the number of samples in the stream, or -1 on error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamLength", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AVIStreamLength(IAVIStream* p0);

	/// <summary>
	/// Fills the info struct at p1; p2 is its size in bytes, and the call copies no more than that.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamInfoW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AVIStreamInfoW(IAVIStream* p0, _AVISTREAMINFOW* p1, int p2);

	/// <summary>
	/// Shows a modal box with wide texts p1 and p2; it returns the pressed button id, or 0 on
	/// failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", ExactSpelling = false, EntryPoint = "MessageBoxW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

	/// <summary>
	/// Opens stream p3 of type p2 from wide path p1 with mode p4 into *p0. It returns an HRESULT
	/// that is 0 on success; a null p5 lets the library pick the handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIStreamOpenFromFileW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int AVIStreamOpenFromFileW(IAVIStream** p0, char* p1, uint p2, int p3, uint p4, _GUID* p5);

	/// <summary>
	/// Initializes the AVI library; it must precede every other AVIStream call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("avifil32.dll", ExactSpelling = false, EntryPoint = "AVIFileInit", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void AVIFileInit();

	/// <summary>
	/// Creates a memory device context matching p0, or the screen when p0 is null; it starts with a
	/// one-pixel monochrome bitmap selected.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", ExactSpelling = false, EntryPoint = "CreateCompatibleDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HDC__* CreateCompatibleDC(HDC__* p0);

	/// <summary>
	/// Constructs a std.mk at p0 over buffer p1 with integer p2; pairs with StreamHelperDestruct on
	/// the same pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreamHelperConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.mk* StreamHelperConstruct(std.mk* p0, std.basic_streambuf* p1, int p2);

	/// <summary>
	/// Double overload of IstreamExtract on the shared entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamExtract", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamExtract(std.basic_istream* p0, double* p1);

	/// <summary>
	/// Reads one character and returns it as an int, or end of file, so keep the int wide.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamGet", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int IstreamGet(std.basic_istream* p0);

	/// <summary>
	/// Compares two type_info objects for the same type; one-byte bool return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "TypeInfoEquals", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool TypeInfoEquals(type_info* p0, type_info* p1);

	/// <summary>
	/// Widens character p1 using ctype facet p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "CtypeWiden", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern sbyte CtypeWiden(std.ctype* p0, sbyte p1);

	/// <summary>
	/// Sets floating-point precision p1 and returns the previous precision.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosPrecision", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern long IosPrecision(std.ios_base* p0, long p1);

	/// <summary>
	/// Returns non-null while the stream has no failure bits set, which lets it serve as a truth
	/// test.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosToPointer", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void* IosToPointer(std.ios_base* p0);

	/// <summary>
	/// Replaces the state bits of the base stream with p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosBaseClear", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void IosBaseClear(std.ios_base* p0, int p1);

	/// <summary>
	/// Runs the input stream's post-extraction step.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamSuffix", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void IstreamSuffix(std.basic_istream* p0);

	/// <summary>
	/// The argument must be -1 or a value from 0 to 255. A negative sbyte such as -23 must be cast
	/// through byte to 233 first.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "ispunct", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern int ispunct(int p0);

	/// <summary>
	/// Same argument range rule as ispunct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "isspace", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern int isspace(int p0);

	/// <summary>
	/// Copies the string p2 into p0, whose size p1 counts characters including the terminator;
	/// "abc" needs 4. When it does not fit the call fails and returns nonzero.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "strcpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Wide-path overload of OpenFile on the same entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OpenFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern _iobuf* OpenFile(char* p0, int p1, int p2);

	/// <summary>
	/// Destroys the std.mk at p0 built by StreamHelperConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "StreamHelperDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void StreamHelperDestruct(std.mk* p0);

	/// <summary>
	/// Runs the bad_cast destructor without freeing its storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "BadCastDestruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void BadCastDestruct(std.bad_cast* p0);

	/// <summary>
	/// Copy-constructs a bad_cast through the same entry point as the message overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "BadCastConstruct", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.bad_cast* BadCastConstruct(std.bad_cast* p0, std.bad_cast* p1);

	/// <summary>
	/// True only when the bad bit is set, meaning the stream is no longer usable.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosBad", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IosBad(std.ios_base* p0);

	/// <summary>
	/// Converts narrow p3 into wide p1 of capacity p2 characters, converting at most p4. *p0
	/// receives the count written, including the terminator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "mbstowcs_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int mbstowcs_s(uint* p0, char* p1, uint p2, sbyte* p3, uint p4);

	/// <summary>
	/// Returns the index of the next section for the calling thread, or a negative value once every
	/// section is taken.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("vcomp100.dll", ExactSpelling = false, EntryPoint = "__vcomp_sections_next", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern nint __vcomp_sections_next();

	/// <summary>
	/// Announces p0 sections; each thread then loops on __vcomp_sections_next and runs the index it
	/// receives.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("vcomp100.dll", ExactSpelling = false, EntryPoint = "__vcomp_sections_init", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void __vcomp_sections_init(nint p0);

	/// <summary>
	/// Returns static text for a GL or GLU error code; it must not be freed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluErrorString", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern byte* gluErrorString(uint p0);

	/// <summary>
	/// Returns one pending error flag per call and clears it, so loop until it returns 0 to drain
	/// them all.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGetError", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint glGetError();

	/// <summary>
	/// Takes a space-separated list of extension or version names and returns nonzero only when
	/// every one is supported. It is valid only after glewInit.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glew32.dll", ExactSpelling = false, EntryPoint = "glewIsSupported", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern byte glewIsSupported(sbyte* p0);

	/// <summary>
	/// Checks one extension name; valid only after glewInit.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glew32.dll", ExactSpelling = false, EntryPoint = "glewGetExtension", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern byte glewGetExtension(sbyte* p0);

	/// <summary>
	/// Returns GL-owned static text such as the vendor or version; it returns null when no context
	/// is current and must not be freed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGetString", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern byte* glGetString(uint p0);

	/// <summary>
	/// Loads extension entry points for the current context and returns 0 on success; it must
	/// follow wglMakeCurrent.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glew32.dll", ExactSpelling = false, EntryPoint = "glewInit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern uint glewInit();

	/// <summary>
	/// Writes boolean state as one byte per value into p1, which needs room for every value the
	/// query returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glGetBooleanv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void glGetBooleanv(uint p0, byte* p1);

	/// <summary>
	/// Moves the read position to the absolute position p1, passed by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamSeek", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamSeek(std.basic_istream* p0, std.fpos p1);

	/// <summary>
	/// Moves the read position by p1 from direction p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamSeek", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamSeek(std.basic_istream* p0, long p1, int p2);

	/// <summary>
	/// Writes the current position into caller storage p1 and returns p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamTell", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.fpos* IstreamTell(std.basic_istream* p0, std.fpos* p1);

	/// <summary>
	/// True once a read has hit end of file.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IosEof", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IosEof(std.ios_base* p0);

	/// <summary>
	/// Ends the frame begun by hdBeginFrame for device p0; frames must pair on the same handle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdEndFrame", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void hdEndFrame(uint p0);

	/// <summary>
	/// Opens a frame for device p0; device state reads and writes go between this and hdEndFrame.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdBeginFrame", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void hdBeginFrame(uint p0);

	/// <summary>
	/// Sets device parameter p0 from the doubles at p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdSetDoublev", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void hdSetDoublev(uint p0, double* p1);

	/// <summary>
	/// Reads device parameter p0 into p1, which must hold every value it returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdGetIntegerv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void hdGetIntegerv(uint p0, int* p1);

	/// <summary>
	/// Sets rasterized line width in pixels; widths the implementation does not support are
	/// clamped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("opengl32.dll", ExactSpelling = false, EntryPoint = "glLineWidth", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void glLineWidth(float p0);

	/// <summary>
	/// Projects the object point (p0, p1, p2) with model matrix p3, projection p4 and viewport p5
	/// into window coordinates *p6, *p7 and *p8. It returns 1 on success.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("glu32.dll", ExactSpelling = false, EntryPoint = "gluProject", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int gluProject(double p0, double p1, double p2, double* p3, double* p4, int* p5, double* p6, double* p7, double* p8);

	/// <summary>
	/// Double form of hdGetIntegerv.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdGetDoublev", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void hdGetDoublev(uint p0, double* p1);

	/// <summary>
	/// Turns on device capability p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdEnable", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void hdEnable(uint p0);

	/// <summary>
	/// Makes device p0 the target of the calls that follow on this thread.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdMakeCurrentDevice", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void hdMakeCurrentDevice(uint p0);

	/// <summary>
	/// Returns device text for parameter p0; the library owns it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdGetString", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern sbyte* hdGetString(uint p0);

	/// <summary>
	/// Returns the pending error record by value as a struct; call it after a failing hd call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdGetError", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern HDErrorInfo hdGetError();

	/// <summary>
	/// Opens the device named by p0 and returns its handle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdInitDevice", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint hdInitDevice(sbyte* p0);

	/// <summary>
	/// Starts the device scheduler; it is called once the device is initialized.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdStartScheduler", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void hdStartScheduler();

	/// <summary>
	/// Stops the scheduler.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("hd.dll", ExactSpelling = false, EntryPoint = "hdStopScheduler", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void hdStopScheduler();

	/// <summary>
	/// 64-bit unsigned overload on the shared OstreamInsert entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "OstreamInsert", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_ostream* OstreamInsert(std.basic_ostream* p0, ulong p1);

	/// <summary>
	/// Int overload of IstreamExtract on the shared entry point.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp100.dll", ExactSpelling = false, EntryPoint = "IstreamExtract", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern std.basic_istream* IstreamExtract(std.basic_istream* p0, int* p1);

	/// <summary>
	/// The struct's length field must be set to its size before the call, otherwise it fails and
	/// returns 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "GlobalMemoryStatusEx", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GlobalMemoryStatusEx(_MEMORYSTATUSEX* p0);

	/// <summary>
	/// No library attribute; PreserveSig returns the raw pointer untranslated.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Reports the runtime error numbered by p0 and ends the process; it does not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "_amsg_exit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _amsg_exit(int p0);

	/// <summary>
	/// No library attribute; it sets the global stack-check cookie, so it must run before any
	/// function that checks it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Blocks the calling thread for at least p0 milliseconds; 0 gives up the rest of its time
	/// slice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("kernel32.dll", ExactSpelling = false, EntryPoint = "Sleep", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Runs the C runtime's exit-time cleanup without ending the process.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _cexit();

	/// <summary>
	/// Filter used while unwinding C++ frames; it returns a handling verdict for the exception
	/// pointers p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Calls the terminate handler, which aborts by default; it does not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "terminate", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void terminate();

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0; overlapping ranges give undefined results, so
	/// use memmove when they may overlap.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr100.dll", ExactSpelling = false, EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* memcpy(void* p0, void* p1, uint p2);
}
