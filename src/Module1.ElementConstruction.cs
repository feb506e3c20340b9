/*
 * Builds elements in place, copies and moves ranges, and supplies small string and character-set
 * helpers for vectors of backbone records, nested vectors, strings, Vector3d values, coordinate
 * records and floats. Container-level wrappers read the allocator 12 bytes into the container and
 * forward it, with an iterator-category tag, to the range copy or move overloads. Every construct
 * helper treats a null destination as a no-op. If the element copy throws, the helper calls delete
 * on the slot before the exception leaves. Strings are handled as 28-byte records with the length
 * at offset 16 and the capacity at 20, and their characters are stored inline while the capacity
 * is below 16. InitIsAnyOf and FreeIsAnyOf share a small-buffer rule keyed on a stored length of
 * 8.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies *_Src into the slot at _Pdest through CopyElnBackboneData, and returns without doing
    /// anything when _Pdest is null.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_eln_backbone_data* _Alval, ELNBackboneData* _Pdest, ELNBackboneData* _Src)
    {
        // target captures the slot address before the try, so the cleanup call in finally still
        // has it if the copy throws.
        ELNBackboneData* target = _Pdest;
        // constructed flips to true only after the copy returns or the null case is taken, and
        // finally reads it to decide whether cleanup runs.
        bool constructed = false;
        try
        {
            // A null destination counts as success. Setting constructed before returning keeps the
            // finally block from calling delete on a null slot.
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            CopyElnBackboneData(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            // constructed stays false only if CopyElnBackboneData throws. Then the matching placement delete runs for
            // the half-built slot, and the exception keeps propagating.
            if (!constructed)
            {
                delete((void*) target, (void*) _Pdest);
            }
        }
    }

    /// <summary>
    /// Same as ConstructElement, but it keeps the untyped destination pointer taken before the try and hands
    /// that to the cleanup call.
    /// </summary>
    internal static unsafe void ConstructElementCopy(std.allocator_eln_backbone_data* _Alval, ELNBackboneData* _Pdest, ELNBackboneData* _Src)
    {
        ELNBackboneData* target;
        // place holds the untyped slot address, computed before anything can throw, and delete
        // receives it as its second argument.
        void* place = (void*) _Pdest;
        target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            // This is the same copy as ConstructElement. If it throws, constructed stays false and
            // finally releases the slot through delete(target, place).
            CopyElnBackboneData(_Pdest, _Src);
            constructed = true;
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
    /// Forwards to UninitializedCopy using the allocator that sits 12 bytes into the container a. The tag selects
    /// the element-by-element copy path.
    /// </summary>
    internal static unsafe std.vector_eln_backbone_data* UninitializedCopy(std.vector_axis* a, std.vector_axis_iterator _First, std.vector_axis_iterator _Last, std.vector_eln_backbone_data* _Ptr) =>
        UninitializedCopy(_First, _Last, _Ptr, (std.allocator_axis*) ((IntPtr) a + 12), new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Returns _Val unchanged, and reads or writes no data.
    /// </summary>
    internal static unsafe std.vector_eln_backbone_data* MoveValue(std.vector_eln_backbone_data* _Val) => _Val;

    /// <summary>
    /// Builds a nested vector of backbone records at _Pdest as a copy of *_Src through InitVector,
    /// with the same null and failure handling as the backbone-record overload.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_axis* _Alval, std.vector_eln_backbone_data* _Pdest, std.vector_eln_backbone_data* _Src)
    {
        std.vector_eln_backbone_data* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            // InitVector is the only step here that can fail. A throw leaves constructed false, so
            // the slot is handed to delete.
            InitVector(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Pdest);
            }
        }
    }

    /// <summary>
    /// Works like the nested-vector ConstructElement above, except that delete's second argument is
    /// the untyped address captured before the try.
    /// </summary>
    internal static unsafe void ConstructElementCopy(std.allocator_axis* _Alval, std.vector_eln_backbone_data* _Pdest, std.vector_eln_backbone_data* _Src)
    {
        std.vector_eln_backbone_data* target;
        void* place = (void*) _Pdest;
        target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            InitVector(_Pdest, _Src);
            constructed = true;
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
    /// Same forwarding pattern as UninitializedCopy, for string elements and the allocator at offset 12.
    /// </summary>
    internal static unsafe std.@string* UninitializedCopy(std.vector_string* a, std.vector_string_const_iterator _First, std.vector_string_const_iterator _Last, std.@string* _Ptr) =>
        UninitializedCopy(_First, _Last, _Ptr, (std.allocator_string*) ((IntPtr) a + 12), new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.vector_string* ForwardArgument(std.vector_string* _Arg) => _Arg;

    /// <summary>
    /// Assigns each string in [_First, _Last) onto the already-built string at the same index from
    /// _Dest, stepping 28 bytes per element. It returns one past the last destination written, so
    /// three strings leave dest at _Dest + 84 and an empty range returns _Dest.
    /// </summary>
    internal static unsafe std.@string* CopyRange(std.@string* _First, std.@string* _Last, std.@string* _Dest)
    {
        std.@string* dest = _Dest;
        std.@string* source = _First;
        // The do-while body runs before its test, so the empty range must be filtered here.
        // Without this check, the loop would assign one element and then step past _Last without
        // ever meeting it.
        if (_First != _Last)
        {
            do
            {
                // Offset 0 with count uint.MaxValue asks for the whole source string, whatever its
                // length.
                AssignString(dest, source, 0, uint.MaxValue);
                // 28 is the byte size of one string record, so both cursors stay in step on
                // element boundaries.
                dest = (std.@string*) ((IntPtr) dest + 28);
                source = (std.@string*) ((IntPtr) source + 28);
            }
            while (source != _Last);
        }
        return dest;
    }

    /// <summary>
    /// This is the pointer-range overload of the string copy wrapper. It again takes the allocator
    /// from offset 12 of the container.
    /// </summary>
    internal static unsafe std.@string* UninitializedCopy(std.vector_string* a, std.@string* _First, std.@string* _Last, std.@string* _Ptr) =>
        UninitializedCopy(_First, _Last, _Ptr, (std.allocator_string*) ((IntPtr) a + 12), new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.@string* AddressOf(std.@string* _Val) => _Val;

    /// <summary>
    /// Builds a string at _Pdest by first putting it into the empty inline state and then copying
    /// all of *_Src into it.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_string* _Alval, std.@string* _Pdest, std.@string* _Src)
    {
        std.@string* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Pdest + 20) = 15;
            *(int*) ((IntPtr) _Pdest + 16) = 0;
            *(sbyte*) _Pdest = 0;
            // The three stores above set capacity 15, length 0 and a zero first byte. Because 15
            // is below the threshold of 16 that Begin and End test, the slot reads as an empty
            // inline string before AssignString touches it.
            AssignString(_Pdest, _Src, 0, uint.MaxValue);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Pdest);
            }
        }
    }

    /// <summary>
    /// Uses the same empty-then-assign sequence as the string ConstructElement, with delete
    /// receiving the address captured before the try.
    /// </summary>
    internal static unsafe void ConstructElementCopy(std.allocator_string* _Alval, std.@string* _Pdest, std.@string* _Src)
    {
        std.@string* target;
        void* place = (void*) _Pdest;
        target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Pdest + 20) = 15;
            *(int*) ((IntPtr) _Pdest + 16) = 0;
            *(sbyte*) _Pdest = 0;
            AssignString(_Pdest, _Src, 0, uint.MaxValue);
            constructed = true;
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
    /// This const-iterator overload handles Vector3d ranges. Like the other wrappers, it takes the
    /// allocator 12 bytes into the container and passes the non-scalar tag.
    /// </summary>
    internal static unsafe Vector3d* UninitializedCopy(std.vector_vector3d* a, std.vector_vector3d_const_iterator _First, std.vector_vector3d_const_iterator _Last, Vector3d* _Ptr) =>
        UninitializedCopy(_First, _Last, _Ptr, (std.allocator_vector3d*) ((IntPtr) a + 12), new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe Vector3d* UncheckedArgument(Vector3d* _Val) => _Val;

    internal static unsafe Vector3d* UninitializedCopy(std.vector_vector3d* a, Vector3d* _First, Vector3d* _Last, Vector3d* _Ptr) =>
        UninitializedCopy(_First, _Last, _Ptr, (std.allocator_vector3d*) ((IntPtr) a + 12), new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Returns the raw pointer unchanged.
    /// </summary>
    internal static unsafe Vector3d* Unfancy(Vector3d* _Val) => _Val;

    internal static unsafe FileHandle.CoordData* ForwardArgument(FileHandle.CoordData* _Val) => _Val;

    /// <summary>
    /// Copies a CoordData in place: the three doubles at offsets 0, 8 and 16 first, then the member
    /// at 24 through InitVector. If InitVector throws, the placement delete in finally runs.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_coord_data* _Alval, FileHandle.CoordData* _Pdest, FileHandle.CoordData* _Src)
    {
        FileHandle.CoordData* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            *(double*) _Pdest = *(double*) _Src;
            *(double*) ((IntPtr) _Pdest + 8) = *(double*) ((IntPtr) _Src + 8);
            *(double*) ((IntPtr) _Pdest + 16) = *(double*) ((IntPtr) _Src + 16);
            InitVector((std.vector_int*) ((IntPtr) _Pdest + 24), (std.vector_int*) ((IntPtr) _Src + 24));
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Pdest);
            }
        }
    }

    /// <summary>
    /// Copies a CoordData exactly as ConstructElement above does. Only delete's second argument
    /// differs: it is the untyped address taken before the try.
    /// </summary>
    internal static unsafe void ConstructElementCopy(std.allocator_coord_data* _Alval, FileHandle.CoordData* _Pdest, FileHandle.CoordData* _Src)
    {
        FileHandle.CoordData* target;
        void* place = (void*) _Pdest;
        target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            *(double*) _Pdest = *(double*) _Src;
            *(double*) ((IntPtr) _Pdest + 8) = *(double*) ((IntPtr) _Src + 8);
            *(double*) ((IntPtr) _Pdest + 16) = *(double*) ((IntPtr) _Src + 16);
            InitVector((std.vector_int*) ((IntPtr) _Pdest + 24), (std.vector_int*) ((IntPtr) _Src + 24));
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, place);
            }
        }
    }

    internal static unsafe std.rn* ForwardArgument(std.rn* _Arg) => _Arg;

    /// <summary>
    /// Returns the string stored at offset 80 inside f, the same one NextToken writes through.
    /// </summary>
    internal static unsafe std.@string* CurrentToken(boost.split_iterator* f) => (std.@string*) ((IntPtr) f + 80);

    /// <summary>
    /// Re-evaluates NextToken on the fields at offsets 68 and 72 and the string at 80, and caches the
    /// boolean result at offset 76.
    /// </summary>
    internal static unsafe void NextSplit(boost.split_iterator* f) =>
        *(bool*) ((IntPtr) f + 76) = NextToken((boost.token_finderF*) f, (std.string_iterator*) ((IntPtr) f + 68), *(std.string_iterator*) ((IntPtr) f + 72),
            (std.@string*) ((IntPtr) f + 80));

    /// <summary>
    /// The pair's first member sits at offset 0, so the pair's address is also the address of its
    /// string.
    /// </summary>
    internal static unsafe std.@string* PairFirst(std.pair_string_floats* _Val) => (std.@string*) _Val;

    /// <summary>
    /// Uses the same offset-0 access for a string/int pair.
    /// </summary>
    internal static unsafe std.@string* PairFirst(std.pair_string_int* _Val) => (std.@string*) _Val;

    /// <summary>
    /// Returns false for any pair of string allocators, the counterpart of AllocatorEquals
    /// returning true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEquals(std.allocator_string* _Left, std.allocator_string* _Right) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEquals(std.ry* _Left, std.ry* _Right) => false;

    internal static unsafe boost.ru* ForwardArgument(boost.ru* _Arg) => _Arg;

    /// <summary>
    /// Transfers the floats with a single memmove. The byte count is the pointer difference with
    /// its low two bits cleared, so pointers 12 bytes apart give 3 floats and 12 bytes.
    /// </summary>
    internal static unsafe float* UninitializedMove(std.vector_float* a, float* _First, float* _Last, float* _Ptr)
    {
        uint byteCount = (uint) ((int) (((byte*) _Last - (byte*) _First) >> 2) * 4);
        // memmove returns its destination, so adding byteCount gives one past the last moved
        // float. An empty range returns _Ptr.
        return (float*) ((IntPtr) memmove(_Ptr, _First, byteCount) + (int) byteCount);
    }

    /// <summary>
    /// Forwards to UninitializedMove with the allocator at offset 12 of a. The extra 0 argument is passed through
    /// unchanged.
    /// </summary>
    internal static unsafe ELNBackboneData* MoveToUninitialized(std.vector_eln_backbone_data* a, ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Ptr) =>
        UninitializedMove(_First, _Last, _Ptr, (std.allocator_eln_backbone_data*) ((IntPtr) a + 12), 0, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Moves nested vectors of backbone records, using the same offset-12 allocator and extra 0
    /// argument as the backbone-record overload.
    /// </summary>
    internal static unsafe std.vector_eln_backbone_data* MoveToUninitialized(std.vector_axis* a, std.vector_eln_backbone_data* _First, std.vector_eln_backbone_data* _Last, std.vector_eln_backbone_data* _Ptr) =>
        UninitializedMove(_First, _Last, _Ptr, (std.allocator_axis*) ((IntPtr) a + 12), 0, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.@string* Move(std.@string* _Val) => _Val;

    /// <summary>
    /// Like ConstructElement, but it fills the reset string with MoveAssignString instead of a full-range AssignString.
    /// </summary>
    internal static unsafe void ConstructElementMoved(std.allocator_string* _Alval, std.@string* _Pdest, std.@string* _Src)
    {
        std.@string* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Pdest + 20) = 15;
            *(int*) ((IntPtr) _Pdest + 16) = 0;
            *(sbyte*) _Pdest = 0;
            // The fill happens only after the reset above, so MoveAssignString receives a
            // well-formed empty string rather than the slot's previous bytes.
            MoveAssignString(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Pdest);
            }
        }
    }

    /// <summary>
    /// Forwards a string-range move with the container's allocator, read at offset 12.
    /// </summary>
    internal static unsafe std.@string* UninitializedMove(std.vector_string* a, std.@string* _First, std.@string* _Last, std.@string* _Ptr) =>
        UninitializedMove(_First, _Last, _Ptr, (std.allocator_string*) ((IntPtr) a + 12), 0, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Same loop as CopyRange, but each element is filled with MoveAssignString. It returns one past the last
    /// destination element, or _Dest when the range is empty.
    /// </summary>
    internal static unsafe std.@string* MoveRange(std.@string* _First, std.@string* _Last, std.@string* _Dest)
    {
        std.@string* dest = _Dest;
        std.@string* source = _First;
        // Empty ranges skip the do-while, which would otherwise run its body once before testing.
        if (_First != _Last)
        {
            do
            {
                MoveAssignString(dest, source);
                dest = (std.@string*) ((IntPtr) dest + 28);
                source = (std.@string*) ((IntPtr) source + 28);
            }
            while (source != _Last);
        }
        return dest;
    }

    /// <summary>
    /// The Vector3d and CoordData move wrappers follow the same offset-12 forwarding with the
    /// pass-through 0 argument.
    /// </summary>
    internal static unsafe Vector3d* UninitializedMove(std.vector_vector3d* a, Vector3d* _First, Vector3d* _Last, Vector3d* _Ptr) =>
        UninitializedMove(_First, _Last, _Ptr, (std.allocator_vector3d*) ((IntPtr) a + 12), 0, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe FileHandle.CoordData* UninitializedMove(std.vector_coord_data* a, FileHandle.CoordData* _First, FileHandle.CoordData* _Last, FileHandle.CoordData* _Ptr) =>
        UninitializedMove(_First, _Last, _Ptr, (std.allocator_coord_data*) ((IntPtr) a + 12), 0, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe boost.ru* MoveValue(boost.ru* _Val) => _Val;

    internal static unsafe void DestroyRange(boost.ru* _First, boost.ru* _Last, std.ry* _Al)
    {
    }

    /// <summary>
    /// Move wrapper for the ru element type, with the allocator read at offset 12 of a.
    /// </summary>
    internal static unsafe boost.ru* UninitializedMove(std.rn* a, boost.ru* _First, boost.ru* _Last, boost.ru* _Ptr) =>
        UninitializedMove(_First, _Last, _Ptr, (std.ry*) ((IntPtr) a + 12), 0, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Releases storage only in the heap case (length over 8), mirroring InitIsAnyOf. A zero address is
    /// skipped.
    /// </summary>
    internal static unsafe void FreeIsAnyOf(boost.algorithm.detail.sc* a)
    {
        // Offset 8 holds the length that InitIsAnyOf stored. Lengths 0 through 8 keep their bytes
        // inside the object, so only larger lengths own a separate block.
        if ((uint) *(int*) ((IntPtr) a + 8) > 8U)
        {
            // In the larger case, offset 0 holds the block address that InitIsAnyOf wrote from
            // AllocateBytes.
            uint storage = (uint) *(int*) a;
            if (storage != 0U)
                DeallocateBytes(storage);
        }
    }

    /// <summary>
    /// Assignment: copies the single int at b into a, then passes that value to FacetIncref before
    /// returning a, so a and b hold the same value afterwards.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.algorithm.is_iequal* InitIsIequal(boost.algorithm.is_iequal* a, boost.algorithm.is_iequal* b)
    {
        int locale = *(int*) b;
        *(int*) a = locale;
        FacetIncref(locale);
        return a;
    }

    /// <summary>
    /// Stores the address of the string's first character into b and returns b. A capacity of 16 or
    /// more means the characters live in a block whose address is at offset 0; otherwise they start
    /// at the string's own address.
    /// </summary>
    internal static unsafe std.string_iterator* Begin(std.@string* a, std.string_iterator* b)
    {
        sbyte* text = 16U <= (uint) *(int*) ((IntPtr) a + 20) ? (sbyte*) *(int*) a : (sbyte*) a;
        *(int*) b = (int) text;
        return b;
    }

    /// <summary>
    /// Uses the same storage choice as Begin, plus the length at offset 16. For example, an inline
    /// string of length 5 at address S gives S+5, and an empty string gives the same value as
    /// Begin.
    /// </summary>
    internal static unsafe std.string_iterator* End(std.@string* a, std.string_iterator* b)
    {
        sbyte* text = 16U <= (uint) *(int*) ((IntPtr) a + 20) ? (sbyte*) *(int*) a : (sbyte*) a;
        *(int*) b = *(int*) ((IntPtr) a + 16) + (int) text;
        return b;
    }

    /// <summary>
    /// Copies one float from *_Val into *_Ptr, or does nothing when _Ptr is null.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_float* a, float* _Ptr, float* _Val)
    {
        float* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    /// <summary>
    /// Allocator-taking copy of a backbone record, behaving like ConstructElementCopy for that
    /// type.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_eln_backbone_data* a, ELNBackboneData* _Ptr, ELNBackboneData* _Val)
    {
        ELNBackboneData* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            CopyElnBackboneData(_Ptr, _Val);
            constructed = true;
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
    /// Copies a nested vector through InitVector, with the untyped slot address given to delete on
    /// failure.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_axis* a, std.vector_eln_backbone_data* _Ptr, std.vector_eln_backbone_data* _Val)
    {
        std.vector_eln_backbone_data* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            InitVector(_Ptr, _Val);
            constructed = true;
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
    /// Copies a string: it resets the slot to empty inline, then runs AssignString over the whole
    /// of *_Val.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_string* a, std.@string* _Ptr, std.@string* _Val)
    {
        std.@string* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Ptr + 20) = 15;
            *(int*) ((IntPtr) _Ptr + 16) = 0;
            *(sbyte*) _Ptr = 0;
            AssignString(_Ptr, _Val, 0, uint.MaxValue);
            constructed = true;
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
    /// Moving form for strings: it applies the same reset, then fills the slot with
    /// MoveAssignString from *_Val.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_string* a, std.@string* _Ptr, std.@string* _Val)
    {
        std.@string* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Ptr + 20) = 15;
            *(int*) ((IntPtr) _Ptr + 16) = 0;
            *(sbyte*) _Ptr = 0;
            MoveAssignString(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    /// <summary>
    /// Copies a CoordData: the three doubles at offsets 0, 8 and 16, then the int vector at offset
    /// 24 through InitVector.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_coord_data* a, FileHandle.CoordData* _Ptr, FileHandle.CoordData* _Val)
    {
        FileHandle.CoordData* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(double*) _Ptr = *(double*) _Val;
            *(double*) ((IntPtr) _Ptr + 8) = *(double*) ((IntPtr) _Val + 8);
            *(double*) ((IntPtr) _Ptr + 16) = *(double*) ((IntPtr) _Val + 16);
            InitVector((std.vector_int*) ((IntPtr) _Ptr + 24), (std.vector_int*) ((IntPtr) _Val + 24));
            constructed = true;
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
    /// Same as NextSplit: refreshes the cached boolean at offset 76 from NextToken.
    /// </summary>
    internal static unsafe void Increment(boost.split_iterator* a) =>
        *(bool*) ((IntPtr) a + 76) = NextToken((boost.token_finderF*) a, (std.string_iterator*) ((IntPtr) a + 68), *(std.string_iterator*) ((IntPtr) a + 72),
            (std.@string*) ((IntPtr) a + 80));

    /// <summary>
    /// Same accessor as CurrentToken, for the string at offset 80.
    /// </summary>
    internal static unsafe std.@string* Dereference(boost.split_iterator* a) => (std.@string*) ((IntPtr) a + 80);

    internal static void erq()
    {
    }

    /// <summary>
    /// Converts isspace's int result to a bool, so any nonzero value means true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSpace(sbyte c) => isspace(c) != 0;

    /// <summary>
    /// Same as IsSpace, using ispunct.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPunct(sbyte c) => ispunct(c) != 0;

    internal static unsafe std.@string* Forward(std.@string* _Arg) => _Arg;

    /// <summary>
    /// Builds a begin/end pair over the zero-terminated bytes at arr, storing begin at offset 0 of
    /// a and end at offset 4.
    /// </summary>
    internal static unsafe boost.iterator_range* MakeRange(boost.iterator_range* a, j.am* arr)
    {
        j.am* end = arr;
        // An empty sequence skips the scan, which leaves end equal to arr and gives a zero-length
        // range.
        if (*(sbyte*) arr != 0)
        {
            do
            {
                end = (j.am*) ((IntPtr) end + 1);
            }
            while (*(sbyte*) end != 0);
        }
        // length is the length without the terminator. For example, "abc" at address P gives begin P
        // and end P+3.
        int length = (int) ((byte*) end - (byte*) arr);
        *(int*) a = (int) arr;
        *(int*) ((IntPtr) a + 4) = (int) ((long) length + (long) arr);
        return a;
    }

    /// <summary>
    /// Copies the bytes of Range into a buffer owned by a, then passes them to SortCharacters. The length is
    /// stored at offset 8 before the copy, because the storage choice and FreeIsAnyOf's release test both
    /// read it.
    /// </summary>
    internal static unsafe boost.algorithm.detail.is_any_ofF* InitIsAnyOf(boost.algorithm.detail.is_any_ofF* a, boost.iterator_range* Range)
    {
        *(int*) ((IntPtr) a + 8) = 0;
        *(int*) a = 0;
        // size is the byte distance from the begin address at offset 0 of Range to the end address
        // at offset 4.
        uint size = (uint) (*(int*) ((IntPtr) Range + 4) - *(int*) Range);
        *(int*) ((IntPtr) a + 8) = (int) size;
        sbyte* storage;
        // Up to 8 bytes fit inside a itself, starting at offset 0. For example, a 3-byte range is
        // copied into a, while a 12-byte range gets a 12-byte block whose address then occupies
        // offset 0.
        if (size <= 8U)
        {
            storage = (sbyte*) a;
        }
        else
        {
            void* block = AllocateBytes(size);
            *(int*) a = (int) block;
            storage = (sbyte*) block;
        }
        sbyte* source = (sbyte*) *(int*) Range;
        // The count is recomputed from the range ends, so it equals size.
        memmove(storage, source, (uint) (*(int*) ((IntPtr) Range + 4) - (int) source));
        // storageEnd comes from the stored length, so it spans exactly the bytes just copied.
        sbyte* storageEnd = storage + *(int*) ((IntPtr) a + 8);
        // The buffer start, end and byte count go to SortCharacters after the copy, so it works on
        // the bytes a owns rather than on Range.
        SortCharacters(storage, storageEnd, (int) (storageEnd - storage));
        return a;
    }

    /// <summary>
    /// Searches the strings in [_First, _Last) in order for the first one whose content matches
    /// *_Val. It returns that element, or _Last when none matches, which includes the empty range.
    /// </summary>
    internal static unsafe std.@string* Find(std.@string* _First, std.@string* _Last, std.@string* _Val)
    {
        if (_First != _Last)
        {
            std.@string* valueSize = (std.@string*) ((IntPtr) _Val + 16);
            std.@string* valueCapacity = (std.@string*) ((IntPtr) _Val + 20);
            do
            {
                // _Val's size and storage are read on every pass using the same inline-or-heap
                // test as Begin.
                uint size = (uint) *(int*) valueSize;
                sbyte* text = 16U <= (uint) *(int*) valueCapacity ? (sbyte*) *(int*) _Val : (sbyte*) _Val;
                // Compare returns 0 on a full match of _First's whole content against _Val's
                // characters.
                if (Compare(_First, 0U, (uint) *(int*) ((IntPtr) _First + 16), text, size) == 0)
                    break;
                // Advances by one 28-byte string record.
                _First = (std.@string*) ((IntPtr) _First + 28);
            }
            while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Turns a raw string address into an iterator by storing it in the iterator's first four
    /// bytes, then returns the iterator.
    /// </summary>
    internal static unsafe std.vector_string_iterator* InitIterator(std.vector_string_iterator* _Iter, std.@string* _Right)
    {
        *(int*) _Iter = (int) _Right;
        return _Iter;
    }

    /// <summary>
    /// The third argument is only an overload selector; the comparison is entirely SplitPositionsEqual's.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SplitPositionsEqual(boost.split_iterator* f1, boost.split_iterator* f2, boost.mpl.rg __unnamed002)
    {
        return SplitPositionsEqual(f1, f2);
    }

    /// <summary>
    /// Same byte-count rule as UninitializedMove. The scalar tag marks that a raw memmove copy is valid for
    /// floats.
    /// </summary>
    internal static unsafe float* CopyRange(
      float* _First,
      float* _Last,
      float* _Dest,
      std._Scalar_ptr_iterator_tag __unnamed003)
    {
        uint byteCount = (uint) ((int) (((byte*) _Last - (byte*) _First) >> 2) * 4);
        // memmove handles overlapping ranges, so _Dest may lie inside the source block.
        memmove(_Dest, _First, byteCount);
        return (float*) ((IntPtr) _Dest + (int) byteCount);
    }

    /// <summary>
    /// Allocator-taking float copy, using the same rounded byte count as CopyRange and returning
    /// one past the last copied float.
    /// </summary>
    internal static unsafe float* UninitializedCopy(float* _First, float* _Last, float* _Dest, std.allocator_float* _Al)
    {
        uint byteCount = (uint) ((int) (((byte*) _Last - (byte*) _First) >> 2) * 4);
        return (float*) ((IntPtr) memmove(_Dest, _First, byteCount) + (int) byteCount);
    }

    /// <summary>
    /// Performs the same single-float copy as the float ConstructAtMoved, including the
    /// null-destination no-op.
    /// </summary>
    internal static unsafe void ConstructFloatAt(std.allocator_float* a, float* _Ptr, float* _Val)
    {
        float* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *_Ptr = *_Val;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    internal static unsafe ELNBackboneData* ForwardArgument(ELNBackboneData* _Arg) => _Arg;

    /// <summary>
    /// Although named as a move, this fills the backbone record with the same CopyElnBackboneData
    /// call that the copying constructors use.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_eln_backbone_data* a, ELNBackboneData* _Ptr, ELNBackboneData* _Val)
    {
        ELNBackboneData* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            CopyElnBackboneData(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    internal static unsafe ELNBackboneData* MoveValue(ELNBackboneData* _Arg) => _Arg;

    /// <summary>
    /// Forwards to the tag-dispatched copy, passing the caller's allocator through unchanged.
    /// </summary>
    internal static unsafe std.vector_eln_backbone_data* UninitializedCopy(std.vector_axis_iterator _First, std.vector_axis_iterator _Last, std.vector_eln_backbone_data* _Dest, std.allocator_axis* _Al) =>
        UninitializedCopy(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.vector_eln_backbone_data* Forward(std.vector_eln_backbone_data* _Arg) => _Arg;

    /// <summary>
    /// Moving form for nested vectors, built with InitVector exactly as the copying overloads are.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_axis* a, std.vector_eln_backbone_data* _Ptr, std.vector_eln_backbone_data* _Val)
    {
        std.vector_eln_backbone_data* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            InitVector(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    internal static unsafe std.vector_eln_backbone_data* UncheckedArgument(std.vector_eln_backbone_data* _Arg) => _Arg;

    internal static unsafe std.@string* UninitializedCopy(std.vector_string_const_iterator _First, std.vector_string_const_iterator _Last, std.@string* _Dest, std.allocator_string* _Al) =>
        UninitializedCopy(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Tag-dispatched form of CopyRange. It advances _Dest and _First directly and returns the new _Dest.
    /// </summary>
    internal static unsafe std.@string* CopyRange(
      std.@string* _First,
      std.@string* _Last,
      std.@string* _Dest,
      std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                AssignString(_Dest, _First, 0, uint.MaxValue);
                _Dest = (std.@string*) ((IntPtr) _Dest + 28);
                _First = (std.@string*) ((IntPtr) _First + 28);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    internal static unsafe std.@string* UninitializedCopy(std.@string* _First, std.@string* _Last, std.@string* _Dest, std.allocator_string* _Al) =>
        UninitializedCopy(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.@string* Identity(std.@string* _Arg) => _Arg;

    /// <summary>
    /// Copying counterpart of the string ConstructAtMoved: it resets the slot to empty, then
    /// performs a full AssignString from *_Val.
    /// </summary>
    internal static unsafe void ConstructAtCopy(std.allocator_string* a, std.@string* _Ptr, std.@string* _Val)
    {
        std.@string* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Ptr + 20) = 15;
            *(int*) ((IntPtr) _Ptr + 16) = 0;
            *(sbyte*) _Ptr = 0;
            AssignString(_Ptr, _Val, 0, uint.MaxValue);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    internal static unsafe Vector3d* UninitializedCopy(std.vector_vector3d_const_iterator _First, std.vector_vector3d_const_iterator _Last, Vector3d* _Dest, std.allocator_vector3d* _Al) =>
        UninitializedCopy(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe Vector3d* UninitializedCopy(Vector3d* _First, Vector3d* _Last, Vector3d* _Dest, std.allocator_vector3d* _Al) =>
        UninitializedCopy(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe Vector3d* Forward(Vector3d* _Arg) => _Arg;

    internal static unsafe Vector3d* Move(Vector3d* _Arg) => _Arg;

    internal static unsafe FileHandle.CoordData* MoveValue(FileHandle.CoordData* _Arg) => _Arg;

    /// <summary>
    /// CoordData move-construct. It copies the three doubles and builds the int vector with
    /// InitVector, the same steps as ConstructAt.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_coord_data* a, FileHandle.CoordData* _Ptr, FileHandle.CoordData* _Val)
    {
        FileHandle.CoordData* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(double*) _Ptr = *(double*) _Val;
            *(double*) ((IntPtr) _Ptr + 8) = *(double*) ((IntPtr) _Val + 8);
            *(double*) ((IntPtr) _Ptr + 16) = *(double*) ((IntPtr) _Val + 16);
            InitVector((std.vector_int*) ((IntPtr) _Ptr + 24), (std.vector_int*) ((IntPtr) _Val + 24));
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, (void*) _Ptr);
            }
        }
    }

    internal static unsafe FileHandle.CoordData* UncheckedArgument(FileHandle.CoordData* _Arg) => _Arg;

    /// <summary>
    /// Any two string allocators compare equal, and AllocatorNotEquals gives the matching false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorEquals(std.allocator_string* a, std.allocator_string* b) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorEquals(std.ry* a, std.ry* b) => true;

    /// <summary>
    /// Performs the same memmove-based transfer as the container-level float UninitializedMove,
    /// returning one past the last moved float.
    /// </summary>
    internal static unsafe float* UninitializedMove(float* _First, float* _Last, float* _Dest, std.allocator_float* _Al)
    {
        uint byteCount = (uint) ((int) (((byte*) _Last - (byte*) _First) >> 2) * 4);
        return (float*) ((IntPtr) memmove(_Dest, _First, byteCount) + (int) byteCount);
    }

    /// <summary>
    /// Forwards a backbone-record move with the caller's allocator and the pass-through 0 argument.
    /// </summary>
    internal static unsafe ELNBackboneData* MoveToUninitialized(ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Dest, std.allocator_eln_backbone_data* _Al) =>
        UninitializedMove(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.vector_eln_backbone_data* MoveToUninitialized(std.vector_eln_backbone_data* _First, std.vector_eln_backbone_data* _Last, std.vector_eln_backbone_data* _Dest, std.allocator_axis* _Al) =>
        UninitializedMove(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe std.@string* UninitializedMove(std.@string* _First, std.@string* _Last, std.@string* _Dest, std.allocator_string* _Al) =>
        UninitializedMove(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Tag-dispatched form of MoveRange, with the same 28-byte stride and empty-range result.
    /// </summary>
    internal static unsafe std.@string* MoveRange(
      std.@string* _First,
      std.@string* _Last,
      std.@string* _Dest,
      std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                MoveAssignString(_Dest, _First);
                _Dest = (std.@string*) ((IntPtr) _Dest + 28);
                _First = (std.@string*) ((IntPtr) _First + 28);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    internal static unsafe Vector3d* UninitializedMove(Vector3d* _First, Vector3d* _Last, Vector3d* _Dest, std.allocator_vector3d* _Al) =>
        UninitializedMove(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());

    internal static unsafe FileHandle.CoordData* UninitializedMove(FileHandle.CoordData* _First, FileHandle.CoordData* _Last, FileHandle.CoordData* _Dest, std.allocator_coord_data* _Al) =>
        UninitializedMove(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// Returns the non-scalar tag for ru pointers, so the overloads taking that tag are the ones
    /// chosen.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(boost.ru* a, boost.ru* b)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe void DestroyRange(
      boost.ru* _First,
      boost.ru* _Last,
      std.ry* _Al,
      std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe void ets(std.@string* a)
    {
    }

    internal static unsafe void ett(std.@string* a, sbyte* b)
    {
    }

    /// <summary>
    /// Replaces t's contents with the characters from b up to e. Its argument order is reversed
    /// relative to AssignString.
    /// </summary>
    internal static unsafe void AssignRange(std.string_iterator b, std.string_iterator e, std.@string* t) => AssignString(t, b, e);

    internal static unsafe boost.ru* UninitializedMove(boost.ru* _First, boost.ru* _Last, boost.ru* _Dest, std.ry* _Al) =>
        UninitializedMove(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());

    /// <summary>
    /// In-place copy of a backbone record with no allocator argument. The null and throw handling
    /// matches ConstructElementCopy.
    /// </summary>
    internal static unsafe void Construct(ELNBackboneData* _Ptr, ELNBackboneData* _Val)
    {
        ELNBackboneData* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            CopyElnBackboneData(_Ptr, _Val);
            constructed = true;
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
    /// Allocator-free construction of a nested vector, with the same null and failure handling as
    /// the allocator-taking ConstructAt.
    /// </summary>
    internal static unsafe void Construct(std.vector_eln_backbone_data* _Ptr, std.vector_eln_backbone_data* _Val)
    {
        std.vector_eln_backbone_data* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            InitVector(_Ptr, _Val);
            constructed = true;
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
    /// Builds an empty inline string at _Ptr, then copies all of _Val into it, as ConstructAt does.
    /// </summary>
    internal static unsafe void Construct(std.@string* _Ptr, std.@string* _Val)
    {
        std.@string* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(int*) ((IntPtr) _Ptr + 20) = 15;
            *(int*) ((IntPtr) _Ptr + 16) = 0;
            *(sbyte*) _Ptr = 0;
            AssignString(_Ptr, _Val, 0, uint.MaxValue);
            constructed = true;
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
    /// Copies a CoordData in place without an allocator argument, in the same field order as ConstructAt:
    /// three doubles, then InitVector at offset 24.
    /// </summary>
    internal static unsafe void Construct(FileHandle.CoordData* _Ptr, FileHandle.CoordData* _Val)
    {
        FileHandle.CoordData* target;
        void* place = (void*) _Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(double*) _Ptr = *(double*) _Val;
            *(double*) ((IntPtr) _Ptr + 8) = *(double*) ((IntPtr) _Val + 8);
            *(double*) ((IntPtr) _Ptr + 16) = *(double*) ((IntPtr) _Val + 16);
            InitVector((std.vector_int*) ((IntPtr) _Ptr + 24), (std.vector_int*) ((IntPtr) _Val + 24));
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*) target, place);
            }
        }
    }
}
