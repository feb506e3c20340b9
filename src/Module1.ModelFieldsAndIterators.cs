/*
 * Gives unsafe code direct field access to native objects: containers, strings, map iterators, GC
 * handle slots and two model structures. Each object is reached through a fixed byte offset from a
 * raw pointer, and all pointers are read and stored as 32-bit int words. An iterator is a single
 * word holding a node or element address, so comparing, dereferencing and stepping all work on
 * that first word. Vector-like objects use three words at offsets 0, 4 and 8, with the first two
 * bounding the elements; release paths call OrphanIterators before freeing the buffer and then
 * zero all three words. A GC root slot holds a GCHandle as an int: CreateGcRoot allocates a handle
 * with no target, AssignGcRoot and SetContactInfoLabel replace the target of an existing handle,
 * and DestroyGcRoot frees the handle and zeroes the slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualC;

internal partial class Module1
{
/// <summary>
/// Iterators compare by the pointer held in their first word. This helper is the inequality form,
/// and IteratorEquals to IteratorEquals are the equality forms.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorNotEquals(std.gl* self, std.gl* _Right)
{
  // Only the first word is compared, so two iterators are unequal exactly when they hold different
  // addresses; any further words are ignored.
  return *(int*) self != *(int*) _Right;
}

internal unsafe static double* Dereference(std.vector_double_const_iterator* self)
{
  // Reinterprets the stored address as a pointer to the current double without any bounds check,
  // so the iterator must lie between a vector's first and last elements before the result is read.
  return (double*) *(int*) self;
}

/// <summary>
/// Advances the stored pointer by one double (8 bytes), matching Dereference's double* view of the same
/// word.
/// </summary>
internal unsafe static std.vector_double_const_iterator* Increment(std.vector_double_const_iterator* self)
{
  *(int*) self += 8;
  // Returning self lets the call act as a pre-increment.
  return self;
}

/// <summary>
/// Uses the same first-word comparison as the other iterator overloads.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorNotEquals(std.vector_double_const_iterator* self, std.vector_double_const_iterator* _Right)
{
  return *(int*) self != *(int*) _Right;
}

internal unsafe static std.vector_double* Dereference(std.vector_vector_double_iterator* self)
{
  // The word holds the address of an element that is itself a vector_double, and that address is
  // returned as a pointer with no copy made.
  return (std.vector_double*) *(int*) self;
}

internal unsafe static std.vector_vector_double_iterator* Increment(std.vector_vector_double_iterator* self)
{
  *(int*) self += 16;
  // The word advances by 16 bytes, the distance from one vector_double element to the next; for
  // example, a word of 1000 becomes 1016.
  return self;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorNotEquals(std.vector_vector_double_iterator* self, std.vector_vector_double_iterator* _Right)
{
  return *(int*) self != *(int*) _Right;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorEquals(std.vector_atom_ptr_const_iterator* self, std.vector_atom_ptr_const_iterator* _Right)
{
  // Each equality overload is true exactly when both first words match, so it always returns the
  // opposite of the matching IteratorNotEquals.
  return *(int*) self == *(int*) _Right;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorEquals(std.gk* self, std.gk* _Right)
{
  return *(int*) self == *(int*) _Right;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorEquals(std.gl* self, std.gl* _Right)
{
  return *(int*) self == *(int*) _Right;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorEquals(std.vector_double_const_iterator* self, std.vector_double_const_iterator* _Right)
{
  return *(int*) self == *(int*) _Right;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool IteratorEquals(std.vector_vector_double_iterator* self, std.vector_vector_double_iterator* _Right)
{
  return *(int*) self == *(int*) _Right;
}

/// <summary>
/// The compatibility checks have empty bodies, so calling them has no effect.
/// </summary>
internal unsafe static void CheckCompatible(std.gk* self, std.gk* other)
{
}

internal unsafe static void CheckCompatible(std.gl* self, std.gl* other)
{
}

internal unsafe static void CheckCompatible(std.vector_double_const_iterator* self, std.vector_double_const_iterator* other)
{
}

internal unsafe static void CheckCompatible(std.vector_vector_double_iterator* self, std.vector_vector_double_iterator* other)
{
}

/// <summary>
/// The elements here are pointers and doubles, and these overloads do nothing with them.
/// </summary>
internal unsafe static void DestroyElement(std.allocator_atom_ptr* _Alval, Atom** _Pdest)
{
}

internal unsafe static void DestroyElement(std.allocator_mass_ptr* _Alval, Mass** _Pdest)
{
}

internal unsafe static void DestroyElement(std.allocator_double* _Alval, double* _Pdest)
{
}

/// <summary>
/// constructed is set on both normal paths, so the finally block calls delete only when InitVector throws. A null
/// destination skips construction altogether.
/// </summary>
internal unsafe static void ConstructElement(std.allocator_vector_double* _Alval, std.vector_double* _Pdest, std.vector_double* _Src)
{
  // Both locals keep the destination so the finally block can hand it to delete if construction
  // fails.
  std.vector_double* target = _Pdest;
  void* place = (void*) _Pdest;
  bool constructed = false;
  try
  {
    // No call is made on this path, so it counts as success and nothing is deleted.
    if (_Pdest == null)
    {
      constructed = true;
    }
    else
    {
      // InitVector builds the new vector from _Src; if it throws, constructed stays false and the
      // finally block runs delete.
      InitVector(_Pdest, _Src);
      constructed = true;
    }
  }
  finally
  {
    if (!constructed)
    {
      delete((void*) target, place);
    }
  }
}

internal unsafe static void Destroy(std.vector_eln_backbone_data* _Ptr)
{
  // Both element cleanup and buffer release happen inside TidyVector.
  TidyVector(_Ptr);
}

internal unsafe static void Destroy(std.@string* _Ptr)
{
  // The capacity at offset 20 decides where the text lives: 16 or more means the first word is a
  // heap pointer that must be freed, while 15 or less means the characters sit inline and nothing
  // is freed. For example, capacity 31 frees the buffer and capacity 15 frees nothing. The string
  // is then reset to capacity 15, length 0 at offset 16 and a zero first byte.
  int capacity = *(int*) ((sbyte*) _Ptr + 20);
  if (16U <= (uint) capacity)
  {
    delete((void*) *(int*) _Ptr);
  }
  *(int*) ((sbyte*) _Ptr + 20) = 15;
  *(int*) ((sbyte*) _Ptr + 16) = 0;
  *(sbyte*) _Ptr = (sbyte) 0;
}

internal unsafe static void Destroy(Vector3d* _Ptr)
{
}

internal unsafe static void Destroy(boost.hv* _Ptr)
{
  // Only the member at offset 8 gets cleanup, and DestroyIsAnyOf performs it.
  DestroyIsAnyOf((boost.token_finderF*) ((sbyte*) _Ptr + 8));
}

/// <summary>
/// The container sits at offset 24 of CoordData and is released the same way as in Destroy.
/// </summary>
internal unsafe static void Destroy(FileHandle.CoordData* _Ptr)
{
  std.vector_int* pointer = (std.vector_int*) ((sbyte*) _Ptr + 24);
  // A null first word means there is no buffer, so only the zeroing below runs; otherwise
  // OrphanIterators sees the container while its buffer is still allocated.
  if (*(int*) pointer != 0)
  {
    OrphanIterators((std._Container_base0*) pointer);
    int buffer = *(int*) pointer;
    delete((void*) buffer);
  }
  *(int*) pointer = 0;
  *(int*) ((sbyte*) pointer + 4) = 0;
  *(int*) ((sbyte*) pointer + 8) = 0;
}

/// <summary>
/// Frees the buffer without any per-element cleanup, unlike TidyVector. Zeroing all three words afterwards
/// makes a repeated call a no-op.
/// </summary>
internal unsafe static void Destroy(std.vector_double* _Ptr)
{
  if (*(int*) _Ptr != 0)
  {
    // OrphanIterators is given the container before its buffer is released.
    OrphanIterators((std._Container_base0*) _Ptr);
    int buffer = *(int*) _Ptr;
    delete((void*) buffer);
  }
  *(int*) _Ptr = 0;
  *(int*) ((sbyte*) _Ptr + 4) = 0;
  *(int*) ((sbyte*) _Ptr + 8) = 0;
}

/// <summary>
/// Cleans the container through TidyVector, then frees self too when bit 0 of flags is set.
/// </summary>
internal unsafe static void* Delete(std.vector_eln_backbone_data* self, uint flags)
{
  // TidyVector must run first because it reads the elements and buffer through self, and freeing
  // self would invalidate that storage.
  TidyVector(self);
  // Only bit 0 matters: flags of 1 or 3 free self, while 0 or 2 leave its storage in place.
  if (((int) flags & 1) != 0)
  {
    delete((void*) self);
  }
  return (void*) self;
}

/// <summary>
/// Same reset as Destroy. Bit 0 of flags also frees self. The returned pointer must not be dereferenced
/// when that bit is set.
/// </summary>
internal unsafe static void* Delete(std.@string* self, uint flags)
{
  int capacity = *(int*) ((sbyte*) self + 20);
  if (16U <= (uint) capacity)
  {
    delete((void*) *(int*) self);
  }
  *(int*) ((sbyte*) self + 20) = 15;
  *(int*) ((sbyte*) self + 16) = 0;
  *(sbyte*) self = (sbyte) 0;
  // Self is freed only after the string's own heap buffer has been released through its first
  // word, since that word lives inside self.
  if (((int) flags & 1) != 0)
  {
    delete((void*) self);
  }
  return (void*) self;
}

/// <summary>
/// Same pattern as the string Delete: DestroyIsAnyOf cleans the member at offset 8, then self is
/// freed only when bit 0 of flags is set.
/// </summary>
internal unsafe static void* Delete(boost.hv* self, uint flags)
{
  DestroyIsAnyOf((boost.token_finderF*) ((sbyte*) self + 8));
  if (((int) flags & 1) != 0)
  {
    delete((void*) self);
  }
  return (void*) self;
}

/// <summary>
/// Releases the container at offset 24 exactly as Destroy does, then frees self when bit 0 is set;
/// flags 1 frees it and flags 0 does not.
/// </summary>
internal unsafe static void* Delete(FileHandle.CoordData* self, uint flags)
{
  std.vector_int* pointer = (std.vector_int*) ((sbyte*) self + 24);
  if (*(int*) pointer != 0)
  {
    OrphanIterators((std._Container_base0*) pointer);
    int buffer = *(int*) pointer;
    delete((void*) buffer);
  }
  *(int*) pointer = 0;
  *(int*) ((sbyte*) pointer + 4) = 0;
  *(int*) ((sbyte*) pointer + 8) = 0;
  if (((int) flags & 1) != 0)
  {
    delete((void*) self);
  }
  return (void*) self;
}

/// <summary>
/// Performs the same release as Destroy(vector_double), followed by the bit 0 check that decides
/// whether self is freed too.
/// </summary>
internal unsafe static void* Delete(std.vector_double* self, uint flags)
{
  if (*(int*) self != 0)
  {
    OrphanIterators((std._Container_base0*) self);
    int buffer = *(int*) self;
    delete((void*) buffer);
  }
  *(int*) self = 0;
  *(int*) ((sbyte*) self + 4) = 0;
  *(int*) ((sbyte*) self + 8) = 0;
  if (((int) flags & 1) != 0)
  {
    delete((void*) self);
  }
  return (void*) self;
}

/// <summary>
/// The Destruct overloads repeat the matching Destroy bodies and never free self.
/// </summary>
internal unsafe static void Destruct(boost.hv* self)
{
  DestroyIsAnyOf((boost.token_finderF*) ((sbyte*) self + 8));
}

internal unsafe static void Destruct(FileHandle.CoordData* self)
{
  std.vector_int* pointer = (std.vector_int*) ((sbyte*) self + 24);
  if (*(int*) pointer != 0)
  {
    OrphanIterators((std._Container_base0*) pointer);
    int buffer = *(int*) pointer;
    delete((void*) buffer);
  }
  *(int*) pointer = 0;
  *(int*) ((sbyte*) pointer + 4) = 0;
  *(int*) ((sbyte*) pointer + 8) = 0;
}

internal unsafe static void DestroyAt(std.allocator_atom_ptr* self, Atom** _Ptr)
{
}

internal unsafe static void Destruct(std.vector_eln_backbone_data* self)
{
  TidyVector(self);
}

internal unsafe static void DestroyAt(std.allocator_mass_ptr* self, Mass** _Ptr)
{
}

internal unsafe static void DestroyAt(std.allocator_double* self, double* _Ptr)
{
}

/// <summary>
/// ConstructAt and Construct repeat ConstructElement's guarded InitVector call, including the
/// null-destination shortcut and the delete on failure.
/// </summary>
internal unsafe static void ConstructAt(std.allocator_vector_double* self, std.vector_double* _Ptr, std.vector_double* _Val)
{
  std.vector_double* target = _Ptr;
  void* place = (void*) _Ptr;
  bool constructed = false;
  try
  {
    if (_Ptr == null)
    {
      constructed = true;
    }
    else
    {
      InitVector(_Ptr, _Val);
      constructed = true;
    }
  }
  finally
  {
    if (!constructed)
    {
      delete((void*) target, place);
    }
  }
}

/// <summary>
/// Runs DestroyElnBackboneData on every 120-byte ELNBackboneData from the first word up to the second. Only after that
/// is the block freed, so elements are cleaned while their storage is still valid. With a null
/// first word, only the three words are zeroed.
/// </summary>
internal unsafe static void TidyVector(std.vector_eln_backbone_data* self)
{
  if (*(int*) self != 0)
  {
    OrphanIterators((std._Container_base0*) self);
    ELNBackboneData* elnBackboneDataPtr = (ELNBackboneData*) *(int*) ((sbyte*) self + 4);
    // The walk stops when pNode equals the second word, so the gap between first and last must be
    // a multiple of 120 bytes; equal words run no iterations. For example, first 1000 and last
    // 1240 destroys the elements at 1000 and 1120.
    for (ELNBackboneData* pNode = (ELNBackboneData*) *(int*) self; pNode != elnBackboneDataPtr; pNode = (ELNBackboneData*) ((sbyte*) pNode + 120))
    {
      DestroyElnBackboneData(pNode);
    }
    ELNBackboneData* ptr = (ELNBackboneData*) *(int*) self;
    delete(ptr);
  }
  *(int*) self = 0;
  *(int*) ((sbyte*) self + 4) = 0;
  *(int*) ((sbyte*) self + 8) = 0;
}

internal unsafe static void Destruct(std.ig* self)
{
}

/// <summary>
/// The if guard makes an empty range a no-op, and the do-while then needs _Last to be reachable
/// from _First in 120-byte steps.
/// </summary>
internal unsafe static void DestroyElements(std.vector_eln_backbone_data* self, ELNBackboneData* _First, ELNBackboneData* _Last)
{
  ELNBackboneData* pNode = _First;
  if (_First != _Last)
  {
    do
    {
      DestroyElnBackboneData(pNode);
      pNode = (ELNBackboneData*) ((sbyte*) pNode + 120);
    }
    while (pNode != _Last);
  }
}

/// <summary>
/// Only the pointer reaches delete; the count argument plays no part.
/// </summary>
internal unsafe static void Deallocate(std.allocator_eln_backbone_data* self, ELNBackboneData* _Ptr, uint __unnamed001)
{
  delete((void*) _Ptr);
}

/// <summary>
/// The ForwardArgument, MoveValue and UncheckedArgument overloads return their argument unchanged,
/// so no copy or move takes place.
/// </summary>
internal unsafe static std.vector_double* ForwardArgument(std.vector_double* _Arg)
{
  return _Arg;
}

internal unsafe static void Destroy(Atom** _Ptr)
{
}

internal unsafe static void Destroy(Mass** _Ptr)
{
}

internal unsafe static void Destroy(double* _Ptr)
{
}

internal unsafe static void Construct(std.vector_double* _Ptr, std.vector_double* _Val)
{
  std.vector_double* target = _Ptr;
  void* place = (void*) _Ptr;
  bool constructed = false;
  try
  {
    if (_Ptr == null)
    {
      constructed = true;
    }
    else
    {
      InitVector(_Ptr, _Val);
      constructed = true;
    }
  }
  finally
  {
    if (!constructed)
    {
      delete((void*) target, place);
    }
  }
}

/// <summary>
/// Performs the same guarded 120-byte walk as DestroyElements.
/// </summary>
internal unsafe static void DestroyRange(ELNBackboneData* _First, ELNBackboneData* _Last, std.allocator_eln_backbone_data* _Al)
{
  ELNBackboneData* pNode = _First;
  if (_First != _Last)
  {
    do
    {
      DestroyElnBackboneData(pNode);
      pNode = (ELNBackboneData*) ((sbyte*) pNode + 120);
    }
    while (pNode != _Last);
  }
}

/// <summary>
/// The returned tag carries no data; its type matches the last parameter of the four-argument
/// DestroyRange.
/// </summary>
internal unsafe static std._Nonscalar_ptr_iterator_tag PointerCategory(ELNBackboneData* _First, ELNBackboneData* _Last)
{
  return default(std._Nonscalar_ptr_iterator_tag);
}

/// <summary>
/// Moving _First directly changes only this method's copy of the pointer, not the caller's value.
/// </summary>
internal unsafe static void DestroyRange(ELNBackboneData* _First, ELNBackboneData* _Last, std.allocator_eln_backbone_data* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
{
  if (_First != _Last)
  {
    do
    {
      DestroyElnBackboneData(_First);
      _First = (ELNBackboneData*) ((sbyte*) _First + 120);
    }
    while (_First != _Last);
  }
}

/// <summary>
/// Each single-element overload delegates to DestroyElnBackboneData and frees no storage.
/// </summary>
internal unsafe static void DestroyElement(std.allocator_eln_backbone_data* _Alval, ELNBackboneData* _Pdest)
{
  DestroyElnBackboneData(_Pdest);
}

internal unsafe static void DestroyAt(std.allocator_eln_backbone_data* self, ELNBackboneData* _Ptr)
{
  DestroyElnBackboneData(_Ptr);
}

internal unsafe static void Destroy(ELNBackboneData* _Ptr)
{
  DestroyElnBackboneData(_Ptr);
}

/// <summary>
/// Runs DestroyElnBackboneData on the element, then frees its storage when bit 0 of flags is set.
/// </summary>
internal unsafe static void* Delete(ELNBackboneData* self, uint flags)
{
  DestroyElnBackboneData(self);
  // Bit 0 alone decides the free: flags 1 releases the element's storage, while flags 0 only
  // cleans it.
  if (((int) flags & 1) != 0)
  {
    delete((void*) self);
  }
  return (void*) self;
}

internal unsafe static std.@string* PushBackChar(std.@string* self, sbyte _Ch)
{
  // Passes a count of 1 together with the character to Append and returns what Append returns.
  return Append(self, 1U, _Ch);
}

/// <summary>
/// Puts the object into the empty state before AssignString runs, so AssignString never sees stale capacity, length
/// or buffer fields.
/// </summary>
internal unsafe static std.@string* ConstructString(std.@string* self, uint _Count, sbyte _Ch)
{
  *(int*) ((sbyte*) self + 20) = 15;
  *(int*) ((sbyte*) self + 16) = 0;
  *(sbyte*) self = (sbyte) 0;
  AssignString(self, _Count, _Ch);
  return self;
}

internal unsafe static sbyte ToChar(int* _Meta)
{
  // Keeps only the low byte of the int, so 65 gives 65 and 321 also gives 65.
  return (sbyte) *_Meta;
}

internal unsafe static std.ios_base* Decimal(std.ios_base* _Iosbase)
{
  // Two fixed values are handed to SetFlags, and the same stream pointer is returned so calls can
  // chain.
  SetFlags(_Iosbase, 512, 3584);
  return _Iosbase;
}

internal unsafe static int ToInt(sbyte* _Ch)
{
  // Converting through byte keeps values 128 to 255 non-negative, so an sbyte of -1 becomes 255
  // rather than -1.
  return (int) (byte) *_Ch;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dlz(SuperAtom* self)
{
  // The flag is the byte at offset 308; any nonzero value reads as true, and dma writes 1 or 0
  // there.
  return *((sbyte*) self + 308) != (sbyte) 0;
}

internal unsafe static void dma(SuperAtom* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  *((sbyte*) self + 308) = newState ? (sbyte) 1 : (sbyte) 0;
}

internal unsafe static void dmb(SuperAtom* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  *((sbyte*) self + 1) = newState ? (sbyte) 1 : (sbyte) 0;
  // A true value leaves the floats untouched; only false zeroes the six floats at offsets 124 to
  // 144. dmc reads back the byte at offset 1.
  if (newState)
    return;
  *(float*) ((sbyte*) self + 132) = 0.0f;
  *(float*) ((sbyte*) self + 128) = 0.0f;
  *(float*) ((sbyte*) self + 124) = 0.0f;
  *(float*) ((sbyte*) self + 144) = 0.0f;
  *(float*) ((sbyte*) self + 140) = 0.0f;
  *(float*) ((sbyte*) self + 136) = 0.0f;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dmc(SuperAtom* self)
{
  return *((sbyte*) self + 1) != (sbyte) 0;
}

internal unsafe static void SetSuperAtomState(SuperAtom* self, int state)
{
  *(int*) ((sbyte*) self + 4) = state;
}

internal unsafe static int GetSuperAtomState(SuperAtom* self)
{
  // Returns the int at offset 4 exactly as SetSuperAtomState wrote it.
  return *(int*) ((sbyte*) self + 4);
}

internal unsafe static void SetSuperAtomScale(SuperAtom* self, float currentScale)
{
  *(float*) ((sbyte*) self + 8512) = currentScale;
}

/// <summary>
/// Treats self as an int array and writes at index i + 9, which is byte offset 36 + 4i, with no
/// range check on i. For example, i = 0 writes offset 36 and i = 3 writes offset 48.
/// </summary>
internal unsafe static void SetSuperAtomValue(SuperAtom* self, int i, int val)
{
  *((int*) self + i + 9) = val;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dmk(ElasticNetworkModel* self)
{
  // Each ElasticNetworkModel accessor reads or writes one field at a fixed offset; flag setters
  // store 1 or 0, and flag getters treat any nonzero byte as true.
  return *((sbyte*) self + 336) != (sbyte) 0;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dml(ElasticNetworkModel* self)
{
  return *((sbyte*) self + 856) != (sbyte) 0;
}

internal unsafe static int dmm(ElasticNetworkModel* self)
{
  return *(int*) ((sbyte*) self + 332);
}

internal unsafe static int dmn(ElasticNetworkModel* self)
{
  return *(int*) ((sbyte*) self + 764);
}

internal unsafe static void dmo(ElasticNetworkModel* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  *((sbyte*) self + 1244) = newState ? (sbyte) 1 : (sbyte) 0;
}

internal unsafe static void dmp(ElasticNetworkModel* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  *((sbyte*) self + 896) = newState ? (sbyte) 1 : (sbyte) 0;
}

internal unsafe static void dmq(ElasticNetworkModel* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  *((sbyte*) self + 960) = newState ? (sbyte) 1 : (sbyte) 0;
}

internal unsafe static void SetContactInfoLabel(ElasticNetworkModel* self, Label newCurrentELNContactInfo)
{
  // The int at offset 892 must already hold an allocated, unfreed GCHandle, because only that
  // handle's target is replaced.
  GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) ((sbyte*) self + 892));
  gcHandle.Target = newCurrentELNContactInfo;
}

/// <summary>
/// dmt and dmu write and read the same byte at offset 769.
/// </summary>
internal unsafe static void dmt(ElasticNetworkModel* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  *((sbyte*) self + 769) = newState ? (sbyte) 1 : (sbyte) 0;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dmu(ElasticNetworkModel* self)
{
  return *((sbyte*) self + 769) != (sbyte) 0;
}

internal unsafe static int dmv(ElasticNetworkModel* self)
{
  return *(int*) ((sbyte*) self + 968);
}

internal unsafe static double dmw(ElasticNetworkModel* self)
{
  return *(double*) ((sbyte*) self + 1080);
}

/// <summary>
/// dmx and dnc both read the int at offset 648, so they always return the same value.
/// </summary>
internal unsafe static int dmx(ElasticNetworkModel* self)
{
  return *(int*) ((sbyte*) self + 648);
}

/// <summary>
/// Rc is stored as given, and GetCutoffRadius divides it on the way out.
/// </summary>
internal unsafe static void SetCutoffRadius(ElasticNetworkModel* self, float Rc)
{
  *(float*) ((sbyte*) self + 328) = Rc;
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dmz(ElasticNetworkModel* self)
{
  return *((sbyte*) self + 1109) != (sbyte) 0;
}

/// <summary>
/// SetCutoffRadius stores Rc unscaled at offset 328, and this returns it divided by 10. For example, SetCutoffRadius(12)
/// followed by GetCutoffRadius gives 1.2.
/// </summary>
internal unsafe static float GetCutoffRadius(ElasticNetworkModel* self)
{
  return *(float*) ((sbyte*) self + 328) / 10f;
}

internal unsafe static void dnb(ElasticNetworkModel* self, [MarshalAs(UnmanagedType.U1)] bool state)
{
  *((sbyte*) self + 324) = state ? (sbyte) 1 : (sbyte) 0;
}

internal unsafe static int dnc(ElasticNetworkModel* self)
{
  return *(int*) ((sbyte*) self + 648);
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool dnd(ElasticNetworkModel* self, [MarshalAs(UnmanagedType.U1)] bool newState)
{
  // A nonzero byte at offset 517 blocks the change: the method returns false and leaves offset 516
  // as it was. Otherwise it writes 1 or 0 to offset 516 and returns true.
  if (*((sbyte*) self + 517) != (sbyte) 0)
    return false;
  *((sbyte*) self + 516) = newState ? (sbyte) 1 : (sbyte) 0;
  return true;
}

internal unsafe static uint processGrid(void* param)
{
  return 0U;
}

/// <summary>
/// Reuses the handle already stored in the slot and only replaces its target, so the slot must hold
/// an allocated handle beforehand and no new handle is created.
/// </summary>
[DebuggerStepThrough]
[SecurityCritical]
internal unsafe static gcroot_Label* AssignGcRoot(gcroot_Label* self, Label t)
{
  GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) self);
  gcHandle.Target = t;
  return self;
}

[SecuritySafeCritical]
[DebuggerStepThrough]
internal unsafe static gcroot_ProgressBar* CreateGcRoot(gcroot_ProgressBar* self)
{
  // GCHandle.Alloc(null) gives a normal handle with no target, and its IntPtr value is narrowed to
  // an int in the first word.
  IntPtr handle = (IntPtr) GCHandle.Alloc(null);
  *(int*) self = (int) handle.ToPointer();
  return self;
}

[SecurityCritical]
[DebuggerStepThrough]
internal unsafe static void DestroyGcRoot(gcroot_ProgressBar* self)
{
  // Rebuilds the GCHandle from the stored int and frees it, then zeroes the slot so it no longer
  // refers to a freed handle.
  GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) self);
  gcHandle.Free();
  *(int*) self = 0;
}

[SecuritySafeCritical]
[DebuggerStepThrough]
internal unsafe static gcroot_TabPage* CreateGcRoot(gcroot_TabPage* self)
{
  // Uses the same allocation as the ProgressBar overload; each CreateGcRoot pairs with a
  // DestroyGcRoot of the same slot type, which must run once.
  IntPtr handle = (IntPtr) GCHandle.Alloc(null);
  *(int*) self = (int) handle.ToPointer();
  return self;
}

[SecurityCritical]
[DebuggerStepThrough]
internal unsafe static void DestroyGcRoot(gcroot_TabPage* self)
{
  GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) self);
  gcHandle.Free();
  *(int*) self = 0;
}

[DebuggerStepThrough]
[SecuritySafeCritical]
internal unsafe static gz* CreateGcRoot(gz* self)
{
  IntPtr handle = (IntPtr) GCHandle.Alloc(null);
  *(int*) self = (int) handle.ToPointer();
  return self;
}

[SecurityCritical]
[DebuggerStepThrough]
internal unsafe static void DestroyGcRoot(gz* self)
{
  GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) self);
  gcHandle.Free();
  *(int*) self = 0;
}

[SecuritySafeCritical]
[DebuggerStepThrough]
internal unsafe static ha* CreateGcRoot(ha* self)
{
  IntPtr handle = (IntPtr) GCHandle.Alloc(null);
  *(int*) self = (int) handle.ToPointer();
  return self;
}

[DebuggerStepThrough]
[SecurityCritical]
internal unsafe static void DestroyGcRoot(ha* self)
{
  GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) self);
  gcHandle.Free();
  *(int*) self = 0;
}

/// <summary>
/// The value part of a node starts 12 bytes after the node address held in self's first word. MemberAccess,
/// Dereference and NodeKey use the same offset.
/// </summary>
internal unsafe static std.pair_string_vector3d* Dereference(std.map_string_vector3d_iterator* self)
{
  return (std.pair_string_vector3d*) (*(int*) self + 12);
}

/// <summary>
/// Computes C = A·B for two column-major 4x4 affine matrices with the translation in elements 12 to
/// 14. Elements 3, 7 and 11 of A and B are never read, and C's bottom row is written as 0, 0, 0, 1.
/// Sums are formed in double and then rounded to float. C must not overlap A or B, because C[0] is
/// written before A[0] and B[0] are read again.
/// </summary>
internal unsafe static void MultiplyAffineMatrices(float* A, float* B, float* C)
{
  C[0] = (float) ((double) A[0] * B[0] + (double) A[4] * B[1] + (double) A[8] * B[2]);
  C[1] = (float) ((double) A[5] * B[1] + (double) A[1] * B[0] + (double) B[2] * A[9]);
  C[2] = (float) ((double) A[6] * B[1] + (double) A[2] * B[0] + (double) B[2] * A[10]);
  C[3] = 0.0f;
  C[4] = (float) ((double) B[5] * A[4] + (double) A[0] * B[4] + (double) B[6] * A[8]);
  C[5] = (float) ((double) A[1] * B[4] + (double) B[5] * A[5] + (double) B[6] * A[9]);
  C[6] = (float) ((double) A[2] * B[4] + (double) B[5] * A[6] + (double) B[6] * A[10]);
  C[7] = 0.0f;
  C[8] = (float) ((double) B[9] * A[4] + (double) B[8] * A[0] + (double) A[8] * B[10]);
  C[9] = (float) ((double) A[5] * B[9] + (double) B[8] * A[1] + (double) A[9] * B[10]);
  C[10] = (float) ((double) A[6] * B[9] + (double) B[8] * A[2] + (double) A[10] * B[10]);
  C[11] = 0.0f;
  // The translation column is A's 3x3 part applied to B's translation, plus A's own translation.
  // For example, identity rotations with A translated by (1,2,3) and B by (4,0,0) give C[12..14] =
  // (5,2,3).
  C[12] = (float) ((double) B[13] * A[4] + (double) A[0] * B[12] + (double) B[14] * A[8] + A[12]);
  C[13] = (float) ((double) A[1] * B[12] + (double) B[13] * A[5] + (double) B[14] * A[9] + A[13]);
  C[14] = (float) ((double) A[2] * B[12] + (double) B[13] * A[6] + (double) B[14] * A[10] + A[14]);
  C[15] = 1f;
}

/// <summary>
/// Subtracts the translation in elements 12 to 14 from p and multiplies by the transpose of the
/// upper 3x3, so the result is the true inverse only when that part is a pure rotation. For
/// example, an identity rotation with translation (5,0,0) maps p = (6,1,0) to (1,1,0).
/// </summary>
internal unsafe static void InverseTransformPoint(float* p, float* matrix, float* newP)
{
  double m0 = matrix[0];
  double m1 = matrix[1];
  double m2 = matrix[2];
  double m4 = matrix[4];
  double m5 = matrix[5];
  double m6 = matrix[6];
  double m8 = matrix[8];
  double m9 = matrix[9];
  double m10 = matrix[10];
  double tx = matrix[12];
  double ty = matrix[13];
  double negTz = -matrix[14];
  // Each output is the dot product of one 3x3 column with p minus the translation, written with
  // the translation term expanded. newP must not overlap p, because p[0] is read again after
  // newP[0] is written.
  newP[0] = (float) (negTz * m2 - (ty * m1 + tx * m0) + (p[0] * m0 + m1 * p[1] + p[2] * m2));
  newP[1] = (float) (negTz * m6 - (ty * m5 + tx * m4) + (p[0] * m4 + m5 * p[1] + p[2] * m6));
  newP[2] = (float) (negTz * m10 - (ty * m9 + tx * m8) + (p[0] * m8 + m9 * p[1] + p[2] * m10));
}

[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool Less(std.less_string* self, std.@string* _Left, std.@string* _Right)
{
  // The right string's length comes from offset 16. Its text is inline when the capacity at offset
  // 20 is below 16, and behind the first-word pointer otherwise.
  int rightSize = *(int*) ((sbyte*) _Right + 16);
  byte* rightData;
  if (16U <= (uint) *(int*) ((sbyte*) _Right + 20))
  {
    rightData = (byte*) *(int*) _Right;
  }
  else
  {
    rightData = (byte*) _Right;
  }
  // Only a negative result from Compare counts as "less"; zero and positive both map to false.
  return Compare(_Left, 0U, *(uint*) ((sbyte*) _Left + 16), (sbyte*) rightData, (uint) rightSize) < 0;
}

/// <summary>
/// Stores the node pointer returned by LowerBound in result's first word and returns result for chaining.
/// </summary>
internal unsafe static std.map_string_vector3d_iterator* LowerBound(std.map_string_vector3d* self, std.map_string_vector3d_iterator* result, std.@string* _Keyval)
{
  *(int*) result = LowerBound(self, _Keyval);
  return result;
}

internal unsafe static std.@string* NodeKey(std.map_string_vector3d_node._Node* _Pnode)
{
  // The key string starts at node offset 12 because it is the first member of the stored pair;
  // PairFirst likewise returns the pair pointer itself as the key.
  return (std.@string*) ((sbyte*) _Pnode + 12);
}

internal unsafe static std.allocator_pair_string_vector3d* InitAllocator(std.allocator_pair_string_vector3d* self)
{
  return self;
}

internal unsafe static std.pair_string_vector3d* MemberAccess(std.map_string_vector3d_iterator* self)
{
  return (std.pair_string_vector3d*) (*(int*) self + 12);
}

internal unsafe static std.map_string_vector3d_iterator* Increment(std.map_string_vector3d_iterator* self)
{
  // A map iterator shares its single node word with the unchecked iterator, so after the cast that
  // overload moves the node in place.
  Increment((std.map_string_vector3d_unchecked_iterator*) self);
  return self;
}

[SpecialName]
internal unsafe static std.allocator_pair_string_vector3d* InitAllocator(std.allocator_pair_string_vector3d* self, std.allocator_pair_string_vector3d* other)
{
  return self;
}

internal unsafe static std.pair_string_vector3d* Dereference(std.map_string_vector3d_const_iterator* self)
{
  return (std.pair_string_vector3d*) (*(int*) self + 12);
}

internal unsafe static std.map_string_vector3d_node* InitTreeValue(std.map_string_vector3d_node* self, std.less_string* _Parg, std.allocator_pair_string_vector3d* _Al)
{
  std.less_string ah = *_Parg;
  return self;
}

/// <summary>
/// Passes _Count with a second argument of 0 to AllocateNameVectorNodes and returns the node
/// pointer it produces.
/// </summary>
internal unsafe static std.map_string_vector3d_node._Node* Allocate(std.allocator_map_string_vector3d_node* self, uint _Count)
{
  return AllocateNameVectorNodes(_Count, 0);
}

internal unsafe static std.jh* InitAllocator(std.jh* self, std.less_string _Parg)
{
  return self;
}

internal unsafe static std.map_string_vector3d_iterator* Insert(std.map_string_vector3d* self, std.map_string_vector3d_iterator* result, std.map_string_vector3d_const_iterator _Where, std.pair_string_vector3d* _Val)
{
  // BuyNode first builds a node from _Val, and InsertNode then receives that node with the _Where
  // hint and result.
  InsertNode(self, result, _Where, BuyNode((std.map_string_vector3d_val*) self, _Val));
  return result;
}

/// <summary>
/// Uses the same comparison as Less without a comparator object: the whole left string goes to
/// Compare along with the right string's text and length.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static bool StringLess(std.@string* _Left, std.@string* _Right)
{
  int rightSize = *(int*) ((sbyte*) _Right + 16);
  byte* rightData;
  if (16U <= (uint) *(int*) ((sbyte*) _Right + 20))
  {
    rightData = (byte*) *(int*) _Right;
  }
  else
  {
    rightData = (byte*) _Right;
  }
  return Compare(_Left, 0U, *(uint*) ((sbyte*) _Left + 16), (sbyte*) rightData, (uint) rightSize) < 0;
}

internal unsafe static std.@string* PairFirst(std.pair_string_vector3d* _Val)
{
  return (std.@string*) _Val;
}

internal unsafe static Vector3d* ForwardArgument(Vector3d* _Arg)
{
  return _Arg;
}

internal unsafe static std.allocator_map_string_vector3d_node* CopyAllocator(std.allocator_map_string_vector3d_node* self, std.allocator_pair_string_vector3d* other)
{
  return self;
}

/// <summary>
/// The element count is the int at offset 8 of the map, read as unsigned.
/// </summary>
internal unsafe static uint Size(std.map_string_vector3d* self)
{
  return (uint) *(int*) ((sbyte*) self + 8);
}

/// <summary>
/// A zero node word is the default iterator state and refers to no element.
/// </summary>
internal unsafe static std.map_string_vector3d_const_iterator* InitIterator(std.map_string_vector3d_const_iterator* self)
{
  *(int*) self = 0;
  return self;
}

internal unsafe static std.map_string_vector3d_const_iterator* Decrement(std.map_string_vector3d_const_iterator* self)
{
  // Uses the same cast as Increment, letting the unchecked iterator's Decrement move the shared
  // node word.
  Decrement((std.map_string_vector3d_unchecked_iterator*) self);
  return self;
}

internal unsafe static uint MaxSize(std.map_string_vector3d* self)
{
  return 107374182U;
}

internal unsafe static std.map_string_vector3d_iterator* Decrement(std.map_string_vector3d_iterator* self)
{
  Decrement((std.map_string_vector3d_unchecked_iterator*) self);
  return self;
}

internal unsafe static std.map_string_vector3d_unchecked_iterator* InitIterator(std.map_string_vector3d_unchecked_iterator* self)
{
  *(int*) self = 0;
  return self;
}

internal unsafe static uint MaxSize(std.allocator_pair_string_vector3d* self)
{
  return 107374182U;
}

internal unsafe static std.pair_string_vector3d* ForwardArgument(std.pair_string_vector3d* _Arg)
{
  return _Arg;
}

internal unsafe static std.map_string_vector3d_iterator* ForwardArgument(std.map_string_vector3d_iterator* _Arg)
{
  return _Arg;
}

internal unsafe static bool* ForwardArgument(bool* _Arg)
{
  return _Arg;
}

/// <summary>
/// ConstructPair builds the map pair, receiving the same allocator and pointers.
/// </summary>
internal unsafe static void ConstructElement(std.allocator_pair_string_vector3d* _Alval, std.pair_string_vector3d* _Pdest, std.pair_string_vector3d* _Src)
{
  ConstructPair(_Alval, _Pdest, _Src);
}

internal unsafe static std.map_string_vector3d_iterator* MoveValue(std.map_string_vector3d_iterator* _Arg)
{
  return _Arg;
}

internal unsafe static bool* MoveValue(bool* _Arg)
{
  return _Arg;
}

internal unsafe static std.@string* ForwardArgument(std.@string* _Arg)
{
  return _Arg;
}

internal unsafe static Vector3d* MoveValue(Vector3d* _Arg)
{
  return _Arg;
}

internal unsafe static std.@string* UncheckedArgument(std.@string* _Arg)
{
  return _Arg;
}
}
