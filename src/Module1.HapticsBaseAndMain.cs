internal partial class Module1
{
    /// <summary>
    /// All offsets in these helpers assume 4-byte pointers, as in a 32-bit process. In std.@string, bytes
    /// 0 to 15 hold the text inline, or the first 4 of them hold a heap pointer once the capacity
    /// at 20 is 16 or more. The size is at 16. This method returns true when the string and the C
    /// string _Right have equal contents.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.@string* _Left, sbyte* _Right)
    {
        // Counts the C string's length by walking to its terminating zero byte. The guard skips
        // the loop for an empty string, so end stays at _Right and the length is 0. For "abc", end
        // stops at _Right + 3, giving length 3.
        sbyte* end = _Right;
        if (*_Right != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*end != 0);
        }
        int length = (int)(end - _Right);
        // Compares all of _Left, from position 0 for the size stored at offset 16, with the length
        // bytes of _Right. True comes back only when Compare returns 0.
        return Compare(_Left, 0U, (uint)(*(int*)((byte*)_Left + 16)), _Right, (uint)(length)) == 0;
    }
    
    /// <summary>
    /// Each of these float helpers widens to double, calls System.Math, and narrows back, so
    /// results are rounded to single precision.
    /// </summary>
    internal static float sin(float _X)
    {
        return (float)System.Math.Sin((double)(_X));
    }
    
    internal static float cos(float _X)
    {
        return (float)System.Math.Cos((double)(_X));
    }
    
    /// <summary>
    /// asinf and asin have identical bodies. For input outside [-1, 1], Math.Asin returns NaN,
    /// which stays NaN after the narrowing cast.
    /// </summary>
    internal static float asinf(float _X)
    {
        return (float)System.Math.Asin((double)(_X));
    }
    
    internal static float asin(float _X)
    {
        return (float)System.Math.Asin((double)(_X));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.@string* a, sbyte* _Ptr)
    {
        // A null pointer is never inside the string, so it falls straight through to false.
        if (_Ptr != null)
        {
            sbyte* text;
            sbyte* begin;
            // The capacity word at offset 20 decides where the characters live. At 16 or more, the
            // first word is a heap pointer; otherwise the bytes sit inline at the start of the
            // object.
            uint capacity = (uint)(*(int*)((byte*)a + 20));
            if (16U <= capacity)
            {
                begin = (sbyte*)(*(int*)a);
            }
            else
            {
                begin = (sbyte*)a;
            }
            // Lower bound test. Both sides are cast to uint, so the 32-bit addresses compare as
            // unsigned.
            if ((uint)_Ptr >= (uint)begin)
            {
                if (16U <= capacity)
                {
                    text = (sbyte*)(*(int*)a);
                }
                else
                {
                    text = (sbyte*)a;
                }
                // The upper bound is the buffer start plus the size at offset 16, and it is
                // exclusive. With a buffer at 1000 and size 5, addresses 1000 to 1004 are inside,
                // and 1005, where the terminator sits, is not.
                if ((uint)(*(int*)((byte*)a + 16) + (int)text) > (uint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Measures _Ptr with the same zero-byte walk as StringEquals. It then hands the pointer and
    /// count to the three-argument AssignString and returns that call's result.
    /// </summary>
    internal static unsafe std.@string* AssignString(std.@string* a, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*end != 0);
        }
        int length = (int)(end - _Ptr);
        return AssignString(a, _Ptr, ((uint)(length)));
    }
    
    /// <summary>
    /// Writes the empty inline state first (capacity 15, size 0, first byte 0), so the assign that
    /// follows starts from a valid empty string rather than uninitialised memory. The method then
    /// returns a itself, not AssignString's result.
    /// </summary>
    internal static unsafe std.@string* ConstructString(std.@string* a, sbyte* _Ptr)
    {
        *(int*)((byte*)a + 20) = 15;
        *(int*)((byte*)a + 16) = 0;
        *((sbyte*)a) = 0;
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*end != 0);
        }
        int length = (int)(end - _Ptr);
        AssignString(a, _Ptr, ((uint)(length)));
        return a;
    }
    
    /// <summary>
    /// Same body as the two-argument AssignString overload: it measures the C string and delegates
    /// to the counted assign.
    /// </summary>
    internal static unsafe std.@string* AssignCString(std.@string* a, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*end != 0);
        }
        int length = (int)(end - _Ptr);
        return AssignString(a, _Ptr, ((uint)(length)));
    }
    
    /// <summary>
    /// Zeroes the first, last and end words, which is the empty state with no storage. Size and
    /// Capacity both report 0 for it.
    /// </summary>
    internal static unsafe std.vector_double* InitVector(std.vector_double* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }
    
    /// <summary>
    /// Storage is released only when the first word is non-zero, and all three words are zeroed
    /// either way. A second call therefore only rewrites zeros and deletes nothing.
    /// </summary>
    internal static unsafe void TidyVector(std.vector_double* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    
    /// <summary>
    /// Byte distance from first to last, shifted right by 3 to divide by the 8 bytes of a double.
    /// With first 4000 and last 4024, Size is 3.
    /// </summary>
    internal static unsafe uint Size(std.vector_double* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) >> 3);
    }
    
    /// <summary>
    /// Indexing is plain pointer arithmetic on the first word: _Pos 2 on a first of 4000 gives
    /// address 4016.
    /// </summary>
    internal static unsafe double* At(std.vector_double* a, uint _Pos)
    {
        // No bounds check. _Pos must be less than the count from Size.
        return (double*)((int)(_Pos * 8U) + *(int*)a);
    }
    
    /// <summary>
    /// Appends *_Val to the double vector, growing it first when last equals end. When _Val points
    /// into this vector's own storage, the growth call Reserve may move the storage and leave _Val
    /// dangling, so this path saves the element index before growing.
    /// </summary>
    internal static unsafe void PushBack(std.vector_double* a, double* _Val)
    {
        // The last pointer is read once here. It serves both as the upper bound of the
        // self-aliasing test and as the value compared with end to detect a full vector.
        uint last = (uint)(*(int*)((byte*)a + 4));
        // This is the [first, last) membership test that IsInside also applies. It is true only
        // when _Val points at an existing element of this vector.
        if (!((uint)_Val >= last) && !((uint)(*(int*)a) > (uint)_Val))
        {
            // Converts _Val into an element index, which stays meaningful even if the storage
            // moves. With _Val 4016 and first 4000, the byte offset 16 shifted right by 3 gives
            // index 2.
            int index = ((int)_Val - *(int*)a) >> 3;
            // The vector is full when last equals the end word at offset 8. Only then is Reserve
            // called to make room for one more element.
            if ((int)last == *(int*)((byte*)a + 8))
            {
                Reserve(a, 1U);
            }
            // Re-derives the source pointer from the index and the current base, because the base
            // read before Reserve may no longer be valid. Example: index 2 on a base of 4000 gives
            // 4016.
            double* source = (double*)(index * 8 + *(int*)a);
            // The new element's slot is the current last pointer, read after any Reserve, so it
            // lies in the current storage.
            double* slot = (double*)(*(int*)((byte*)a + 4));
            double* target = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *slot = *source;
                }
                // constructed stays false only if the copy above throws. The finally block then runs
                // the paired delete for the slot, and the end pointer is left unchanged.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)target, (void*)slot);
                }
            }
            *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + 8;
            return;
        }
        // Non-aliasing path: _Val does not point into this vector's storage, so it stays valid
        // even if Reserve moves the elements.
        if ((int)last == *(int*)((byte*)a + 8))
        {
            Reserve(a, 1U);
        }
        // Reads last again after the possible Reserve, so the copy targets the current storage.
        double* end = (double*)(*(int*)((byte*)a + 4));
        double* endTarget = end;
        bool appended = false;
        try
        {
            if (end != null)
            {
                *end = *_Val;
            }
            appended = true;
        }
        finally
        {
            if (!appended)
            {
                delete((void*)endTarget, (void*)end);
            }
        }
        *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + 8;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.vector_double* a, double* _Ptr)
    {
        // True when _Ptr lies in [first, last) of this vector. PushBack uses the same test.
        return !((uint)_Ptr >= (uint)(*(int*)((byte*)a + 4))) && !((uint)(*(int*)a) > (uint)_Ptr);
    }
    
    /// <summary>
    /// Same body as TidyVector for double vectors: it frees any storage and leaves the three words
    /// zeroed.
    /// </summary>
    internal static unsafe void DestroyVector(std.vector_double* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    
    internal static unsafe void OrphanRange(std.vector_double* a, double* b, double* c)
    {
    }
    
    /// <summary>
    /// Writes the same all-zero empty state as InitVector. The _Al argument is never read.
    /// </summary>
    internal static unsafe std.vector_double_val* InitVectorValue(std.vector_double_val* a, std.allocator_double* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }
    
    internal static unsafe void DestroyVectorValue(std.vector_double_val* a)
    {
    }
    
    /// <summary>
    /// Writes nothing into a and simply returns it. The two-argument overload below also ignores b.
    /// </summary>
    internal static unsafe std.allocator_double* InitAllocator(std.allocator_double* a)
    {
        return a;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.allocator_double* InitAllocator(std.allocator_double* a, std.allocator_double* b)
    {
        return a;
    }
    
    /// <summary>
    /// Byte distance from first to the end word at offset 8, divided by 8. With first 4000 and end
    /// 4064, Capacity is 8, while Size can be smaller.
    /// </summary>
    internal static unsafe uint Capacity(std.vector_double* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) >> 3);
    }
    
    /// <summary>
    /// 0x1FFFFFFF times 8 is 0xFFFFFFF8, so a byte count for this many doubles still fits in 32
    /// bits.
    /// </summary>
    internal static unsafe uint MaxSize(std.vector_double* a)
    {
        return 0x1FFFFFFF;
    }
    
    internal static unsafe void DestroyElements(std.vector_double* a, double* _First, double* _Last)
    {
    }
    
    /// <summary>
    /// Proposes a new capacity of one and a half times the current one, but never less than _Count.
    /// Capacity 10 gives 15; if _Count is 20, the result is 20. An empty vector gives 0, so _Count
    /// is returned.
    /// </summary>
    internal static unsafe uint GrowTo(std.vector_double* a, uint _Count)
    {
        uint capacity = (uint)((*(int*)((byte*)a + 8) - *(int*)a) >> 3);
        uint half = capacity >> 1;
        uint grown;
        // Overflow guard. If capacity plus half would exceed 0x1FFFFFFF, grown is set to 0, and
        // the result then falls back to _Count.
        if ((uint)(0x1FFFFFFF - half) < capacity)
        {
            grown = 0;
        }
        else
        {
            grown = half + capacity;
        }
        uint result = grown;
        if (grown < _Count)
        {
            result = _Count;
        }
        return result;
    }
    
    /// <summary>
    /// The element count is ignored, because delete takes only the pointer.
    /// </summary>
    internal static unsafe void Deallocate(std.allocator_double* a, double* _Ptr, uint 
         __unnamed001)
    {
        delete(_Ptr);
    }
    
    /// <summary>
    /// Passes the element count to AllocateDoubles with 0 as the second argument and casts the
    /// result back to double*.
    /// </summary>
    internal static unsafe double* Allocate(std.allocator_double* a, uint _Count)
    {
        return (double*)(AllocateDoubles(_Count, 0));
    }
    
    internal static unsafe uint MaxSize(std.allocator_double* a)
    {
        return 0x1FFFFFFF;
    }
    
    /// <summary>
    /// Moving a double is a plain copy, so the same pointer is returned unchanged.
    /// </summary>
    internal static unsafe double* MoveValue(double* _Val)
    {
        return _Val;
    }
    
    /// <summary>
    /// Copies *_Src into *_Pdest, skipping the copy when the destination is null. It uses the same
    /// constructed-flag and finally pattern as PushBack.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_double* _Alval, double* _Pdest, double* _Src)
    {
        double* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }
    
    /// <summary>
    /// Same body as ConstructElement. The extra local p only aliases target.
    /// </summary>
    internal static unsafe void ConstructElementCopy(std.allocator_double* _Alval, double* _Pdest, double* _Src)
    {
        double* target = _Pdest;
        double* p = target;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)p, (void*)target);
            }
        }
    }
    
    /// <summary>
    /// memmove copies correctly even when the ranges overlap. The return value is one past the last
    /// double written: three doubles are 24 bytes, so _Ptr 5000 returns 5024. The vector argument
    /// is not read.
    /// </summary>
    internal static unsafe double* UninitializedMove(std.vector_double* a, double* _First, double* _Last, 
                double* _Ptr)
    {
        uint byteCount = (uint)((int)(_Last - _First) * 8);
        return (double*)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + (int)(byteCount));
    }
    
    internal static unsafe void DestroyRange(double* _First, double* _Last, std.allocator_double* _Al)
    {
    }
    
    /// <summary>
    /// Identical copy-with-cleanup body to ConstructElementCopy, taking the value from _Val.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_double* a, double* _Ptr, double* _Val)
    {
        double* target = _Ptr;
        double* p = target;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)p, (void*)target);
            }
        }
    }
    
    internal static unsafe double* ForwardArgument(double* _Arg)
    {
        return (double*)(_Arg);
    }
    
    /// <summary>
    /// Same behaviour as ConstructAt. Because a double's move is a copy, moving and copying
    /// construct the same way.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_double* a, double* _Ptr, double* _Val)
    {
        double* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }
    
    internal static unsafe double* UncheckedArgument(double* _Arg)
    {
        return (double*)(_Arg);
    }
    
    /// <summary>
    /// Same memmove copy and end-pointer return as the vector overload above, without the unused
    /// vector argument.
    /// </summary>
    internal static unsafe double* UninitializedMove(double* _First, double* _Last, 
                double* _Dest, std.allocator_double* _Al)
    {
        uint byteCount = (uint)((int)(_Last - _First) * 8);
        return (double*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)(byteCount));
    }
    
    /// <summary>
    /// Both arguments are ignored. The returned scalar tag selects the tag-taking overloads, such
    /// as DestroyRange and UninitializedMove below.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(double* a, double* b)
    {
        return new std._Scalar_ptr_iterator_tag();
    }
    
    /// <summary>
    /// Empty body: doubles have no destructor, so there is nothing to run for each element in the
    /// range.
    /// </summary>
    internal static unsafe void DestroyRange(double* _First, double* _Last, std.allocator_double* _Al, 
                std._Scalar_ptr_iterator_tag 
         __unnamed003)
    {
    }
    
    /// <summary>
    /// Copies *_Val into *_Ptr when _Ptr is non-null, with the same cleanup pattern as the other
    /// construct helpers.
    /// </summary>
    internal static unsafe void Construct(double* _Ptr, double* _Val)
    {
        double* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }
    
    /// <summary>
    /// Returns a null double pointer whatever argument it receives.
    /// </summary>
    internal static unsafe double* NoDouble(double* a)
    {
        return (double*)(0);
    }
    
    /// <summary>
    /// The tag-dispatched copy. The three unnamed arguments are unused, and it returns _Dest plus
    /// the bytes copied.
    /// </summary>
    internal static unsafe double* UninitializedMove(double* _First, double* _Last, 
                double* _Dest, std.allocator_double* 
         __unnamed003, double* 
         __unnamed004, 
                std._Scalar_ptr_iterator_tag 
         __unnamed005)
    {
        uint byteCount = (uint)((int)(_Last - _First) * 8);
        return (double*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)(byteCount));
    }
    
    internal static unsafe std.allocator_char* ForwardArgument(std.allocator_char* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// AllocatorEquals always returns true and AllocatorNotEquals always returns false, so the pair
    /// stays consistent for any two arguments.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AllocatorEquals(std.allocator_char* a, std.allocator_char* b)
    {
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEquals(std.allocator_char* _Left, std.allocator_char* _Right)
    {
        return false;
    }
    
    /// <summary>
    /// Returns the caller-supplied b and does not read a.
    /// </summary>
    internal static unsafe std.allocator_char* GetAllocator(std.@string* a, std.allocator_char* b)
    {
        return b;
    }
    
    /// <summary>
    /// The self-move guard matters: if _Right equals a, clearing a first would wipe the source, so
    /// the method leaves the string unchanged.
    /// </summary>
    internal static unsafe std.@string* MoveAssignString(std.@string* a, std.@string* _Right)
    {
        if (_Right != a)
        {
            // a's old heap buffer is freed only when a's capacity is 16 or more. An inline string
            // owns no separate block.
            if (16U <= (uint)(*(int*)((byte*)a + 20)))
            {
                delete((void*)(*(int*)a));
            }
            *(int*)((byte*)a + 20) = 15;
            *(int*)((byte*)a + 16) = 0;
            *((sbyte*)a) = 0;
            // An inline source is copied byte for byte, including its terminator, so size 5 copies
            // 6 bytes. A heap source instead hands its pointer to a and has its own first word
            // zeroed. In both cases the size and capacity are transferred, and _Right is left with
            // size 0 and capacity 0.
            if ((uint)(*(int*)((byte*)_Right + 20)) < 16U)
            {
                memmove((void*)a, (void*)_Right, 
                    (uint)(*(int*)((byte*)_Right + 16) + 1));
            }
            else
            {
                *(int*)a = *(int*)_Right;
                *(int*)_Right = 0;
            }
            *(int*)((byte*)a + 16) = *(int*)((byte*)_Right + 16);
            *(int*)((byte*)a + 20) = *(int*)((byte*)_Right + 20);
            *(int*)((byte*)_Right + 16) = 0;
            *(int*)((byte*)_Right + 20) = 0;
        }
        return a;
    }
    
    /// <summary>
    /// Returns the same pointer; the actual transfer happens in MoveAssignString.
    /// </summary>
    internal static unsafe std.@string* MoveValue(std.@string* _Arg)
    {
        return (std.@string*)(_Arg);
    }
    
    /// <summary>
    /// Puts a into the empty inline state first, because MoveAssignString reads a's capacity to decide whether
    /// to free.
    /// </summary>
    internal static unsafe std.@string* MoveConstructString(std.@string* a, std.@string* _Right)
    {
        *(int*)((byte*)a + 20) = 15;
        *(int*)((byte*)a + 16) = 0;
        *((sbyte*)a) = 0;
        MoveAssignString((std.@string*)(a), (std.@string*)(_Right));
        return a;
    }
    
    internal static unsafe void cza(Haptics* a)
    {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool czb(Haptics* a)
    {
        return false;
    }
    
    internal static unsafe void czc(Haptics* a)
    {
    }
    
    internal static unsafe void czd(Haptics* a, Vector3d* tempSCP, 
                Vector3d* HIP)
    {
    }
    
    internal static unsafe void cze(Haptics* a)
    {
    }
    
    /// <summary>
    /// Converts the word at offset 8 into a GCHandle and replaces the object it refers to. The
    /// handle must already be allocated, because converting a zero value throws.
    /// </summary>
    internal static unsafe void SetStatusBarProgressBar(Haptics* a, 
         System.Windows.Forms.ProgressBar statusBarProgressBar)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((byte*)a + 8));
        handle.Target = statusBarProgressBar;
    }
    
    /// <summary>
    /// Writes the int at offset 252, which GetAutoFocus reads back.
    /// </summary>
    internal static unsafe void SetAutoFocus(Haptics* a, int r)
    {
        *(int*)((byte*)a + 252) = r;
    }
    
    /// <summary>
    /// Returns the word at offset 416 reinterpreted as an Atom pointer, without checking it.
    /// </summary>
    internal static unsafe Atom* GetCurrentAtom(Haptics* a)
    {
        return (Atom*)(*(int*)((byte*)a + 416));
    }
    
    /// <summary>
    /// Writes a single byte flag at offset 484.
    /// </summary>
    internal static unsafe void SetModeFlag(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 484) = newState;
    }
    
    internal static unsafe int GetAutoFocus(Haptics* a)
    {
        return *(int*)((byte*)a + 252);
    }
    
    internal static unsafe void czk(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         state)
    {
    }
    
    internal static unsafe void czm(Haptics* a, int newX, int newY)
    {
    }
    
    internal static unsafe void czn(Haptics* a, int newX, int newY)
    {
    }
    
    internal static unsafe void czo(Haptics* a, int newX, int newY)
    {
    }
    
    internal static unsafe void czp(Haptics* a, int newX, int newY)
    {
    }
    
    internal static unsafe void czq(Haptics* a, int newX, int newY)
    {
    }
    
    internal static unsafe void InterpolateBounds(Haptics* a, float updateVal)
    {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool czs(Haptics* a, float* force, 
                float* hapticPoint, float* 
         centre)
    {
        return false;
    }
    
    internal static unsafe float* czt(Haptics* a)
    {
        return (float*)(0);
    }
    
    internal static unsafe void czu(Haptics* a)
    {
    }
    
    internal static unsafe void czv(Haptics* a)
    {
    }
    
    internal static unsafe void czw(Haptics* a)
    {
    }
    
    /// <summary>
    /// Writes the flag byte at offset 238 that IsHapticsOn and ToggleHaptics read.
    /// </summary>
    internal static unsafe void SetHapticsOn(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 238) = newState;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsHapticsOn(Haptics* a)
    {
        // Any non-zero byte counts as on, not only 1.
        return *((byte*)a + 238) != 0;
    }
    
    internal static unsafe void SetAtomList(Haptics* a, std.vector_atom_ptr* theList)
    {
    }
    
    internal static unsafe void dab(Haptics* a)
    {
    }
    
    internal static unsafe void dac(Haptics* a)
    {
    }
    
    internal static unsafe void dad(Haptics* a)
    {
    }
    
    internal static unsafe void dae(Haptics* a, Vector3d HIP, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         holding)
    {
    }
    
    internal static unsafe float* daf(Haptics* a)
    {
        return (float*)(0);
    }
    
    internal static unsafe float* dag(Haptics* a)
    {
        return (float*)(0);
    }
    
    internal static unsafe float* dah(Haptics* a)
    {
        return (float*)(0);
    }
    
    internal static unsafe void dai(Haptics* a, float* newMat)
    {
    }
    
    internal static unsafe void daj(Haptics* a, float* newMat)
    {
    }
    
    internal static unsafe void dak(Haptics* a, float* newMat)
    {
    }
    
    internal static unsafe float dal(Haptics* a)
    {
        return 0F;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsManuallySetHapticPosition(Haptics* a)
    {
        // Reads the byte at offset 239, where any non-zero value means true.
        return *((byte*)a + 239) != 0;
    }
    
    /// <summary>
    /// Each coordinate is written twice. Offsets 568, 572 and 576 and offsets 556, 560 and 564 hold
    /// the same x, y and z once this returns.
    /// </summary>
    internal static unsafe void SetHapticPosition(Haptics* a, float x, float y, float z)
    {
        *(float*)((byte*)a + 568) = x;
        *(float*)((byte*)a + 556) = x;
        *(float*)((byte*)a + 572) = y;
        *(float*)((byte*)a + 560) = y;
        *(float*)((byte*)a + 576) = z;
        *(float*)((byte*)a + 564) = z;
    }
    
    internal static unsafe void SetForceScaleAndContrast(Haptics* a, float scale, float darklight)
    {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool daq(Haptics* a)
    {
        return false;
    }
    
    /// <summary>
    /// Writes a single byte flag at offset 348.
    /// </summary>
    internal static unsafe void SetAutoSetFromWindow(Haptics* a, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 348) = newState;
    }
    
    internal static unsafe void das(Haptics* a)
    {
    }
    
    /// <summary>
    /// Stores the new spring constant as a float at offset 264, without any range check.
    /// </summary>
    internal static unsafe void SetHapticBoundariesSpringConstant(Haptics* a, float newAmount)
    {
        *(float*)((byte*)a + 264) = newAmount;
    }
    
    internal static unsafe void dau(Haptics* a, Vector3d translationVector)
    {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dav(Haptics* a)
    {
        return false;
    }
    /// <summary>
    /// Flips the flag at offset 238 and returns its new value. SetHapticsOn and IsHapticsOn set and read the same
    /// flag.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ToggleHaptics(Haptics* a)
    {
        // Any non-zero byte is treated as on and becomes 0, while 0 becomes 1, so the stored flag
        // is always 0 or 1 after a toggle.
        byte b = (byte)(*((byte*)a + 238) == 0 ? 1 : 0);
        *((byte*)a + 238) = b;
        return b != 0;
    }
    
    /// <summary>
    /// Returns a pointer into the Haptics object itself, not a copy, so the Errors data is valid
    /// only as long as a is.
    /// </summary>
    internal static unsafe Errors* GetErrors(Haptics* a)
    {
        return (Errors*)((byte*)a + 148);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool daz(Haptics* a)
    {
        return false;
    }
    
    internal static unsafe void dba(Haptics* a)
    {
    }
    
    internal static unsafe int dbb(Haptics* a)
    {
        return 0;
    }
    
    /// <summary>
    /// Reads the float stored at offset 116.
    /// </summary>
    internal static unsafe float GetPreferredResolution(Haptics* a)
    {
        return *(float*)((byte*)a + 116);
    }
    
    internal static unsafe void SetRadiusOffset(Haptics* a, float newRAD)
    {
    }
    
    /// <summary>
    /// Writes a single byte flag at offset 784.
    /// </summary>
    internal static unsafe void SetForceWithGLOn(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 784) = newState;
    }
    
    internal static unsafe void dbf(Haptics* a)
    {
    }
    
    /// <summary>
    /// Stores the pointer as a 32-bit int, which GetProteinModel and similar readers depend on.
    /// </summary>
    internal static unsafe void SetProteinModel(Haptics* a, ElasticNetworkModel* newData)
    {
        *(int*)((byte*)a + 16) = (int)newData;
    }
    
    internal static unsafe void dbh(Haptics* a)
    {
    }
    
    /// <summary>
    /// This and the setters that follow each write one field. The byte flags sit at offsets 236,
    /// 30, 31, 61, 63, 64 and 44, and the spinning force is a float at offset 12.
    /// </summary>
    internal static unsafe void SetPaused(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 236) = newState;
    }
    
    internal static unsafe void SetFirstOption(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 30) = newState;
    }
    
    internal static unsafe void SetSecondOption(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 31) = newState;
    }
    
    internal static unsafe void SetVibrationTest(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 61) = newState;
    }
    
    internal static unsafe void SetSpinning(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 63) = newState;
    }
    
    internal static unsafe void SetSpinningForce(Haptics* a, float newForce)
    {
        *(float*)((byte*)a + 12) = newForce;
    }
    
    internal static unsafe void SetIsSpinning(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 64) = newState;
    }
    
    /// <summary>
    /// Reads the float stored at offset 144.
    /// </summary>
    internal static unsafe float GetStartRadiusOfCurve(Haptics* a)
    {
        return *(float*)((byte*)a + 144);
    }
    
    internal static unsafe void SetLockX(Haptics* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool 
         newState)
    {
        *(bool*)((byte*)a + 44) = newState;
    }
    
    internal static unsafe void dbs(Haptics* a)
    {
    }
    
    /// <summary>
    /// Divides the zoom by 266 and raises anything below 1 to 1. A zoom of 133 gives 0.5, which is
    /// stored as 1; a zoom of 532 gives 2.
    /// </summary>
    internal static unsafe void SetForceScaleFromZoom(Haptics* a, float currentZoom)
    {
        float z = currentZoom / 266;
        *(float*)((byte*)a + 24) = z;
        if (z < 1)
        {
            *(float*)((byte*)a + 24) = 1F;
        }
    }
    
    internal static unsafe void SetTabPage(Haptics* a, 
         System.Windows.Forms.TabPage newT)
    {
        // Same pattern as SetStatusBarProgressBar, using the handle stored at offset 20.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)((byte*)a + 20));
        handle.Target = newT;
    }
    
    internal static unsafe int dbv(Haptics* a)
    {
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dbw(Haptics* a, Vector3d pointOnPlane, 
                Vector3d planeNormal, Vector3d 
         pointToTest)
    {
        return false;
    }
    
    internal static unsafe void dbx(Haptics* a)
    {
    }
    
    /// <summary>
    /// Reads the pointer word at offset 336 of a FileHandle and returns it as an
    /// ElasticNetworkModel pointer.
    /// </summary>
    internal static unsafe ElasticNetworkModel* GetProteinModel(FileHandle* a)
    {
        return (ElasticNetworkModel*)(*(int*)((byte*)a + 336));
    }
    
    /// <summary>
    /// Copies the four leading words directly and then copies the sub-object at offset 16 with AssignVector.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Backbone* CopyBackbone(Backbone* a, Backbone* b)
    {
        *(int*)a = *(int*)b;
        *(int*)((byte*)a + 4) = *(int*)((byte*)b + 4);
        *(int*)((byte*)a + 8) = *(int*)((byte*)b + 8);
        *(int*)((byte*)a + 12) = *(int*)((byte*)b + 12);
        AssignVector((std.vector_backbone_data*)((byte*)a + 16), 
            (std.vector_backbone_data*)((byte*)b + 16));
        // Returns the destination, so the copy can be used in a chained assignment.
        return a;
    }
    
    /// <summary>
    /// Returns the first int word of the loader object.
    /// </summary>
    internal static unsafe int dca(StandardFileLoader* a)
    {
        return *(int*)a;
    }
    /// <summary>
    /// Windows Forms requires the UI thread to run in a single-threaded apartment.
    /// </summary>
    [System.STAThread]
    internal static int Main(string[] args)
    {
        // Visual styles must be enabled before any control is created to take effect on it.
        System.Windows.Forms.Application.EnableVisualStyles();
        // SetCompatibleTextRenderingDefault must be called before the first window is created, or
        // it throws InvalidOperationException.
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(
            false);
        // Run blocks until Form1 closes. Main then returns 0 whenever Run returns normally.
        System.Windows.Forms.Application.Run(new global::DORNEMEX.Form1());
        return 0;
    }
    
    /// <summary>
    /// Removes the last int by moving the last pointer back 4 bytes. With first 2000 and last 2012,
    /// last becomes 2008 and the size drops from 3 to 2. An empty vector, where first equals last,
    /// is left unchanged.
    /// </summary>
    internal static unsafe void PopBack(std.vector_int* a)
    {
        uint last = (uint)(*(int*)((byte*)a + 4));
        if (*(int*)a != (int)last)
        {
            *(int*)((byte*)a + 4) = (int)last - 4;
        }
    }
    
    /// <summary>
    /// Copies the vector's first pointer into iterator b and returns b. End below does the same
    /// with the last pointer.
    /// </summary>
    internal static unsafe std.vector_atom_ptr_iterator* Begin(std.vector_atom_ptr* a, std.vector_atom_ptr_iterator* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }
    
    internal static unsafe std.vector_atom_ptr_iterator* End(std.vector_atom_ptr* a, std.vector_atom_ptr_iterator* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }
    
    /// <summary>
    /// Unlike the double version, this runs DestroyRange over [first, last) with the non-scalar tag
    /// and the allocator at offset 12 before freeing the block.
    /// </summary>
    internal static unsafe void TidyVector(std.vector_axis* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            DestroyRange((Axis*)(*(int*)a), (Axis*)(*(int*)((byte*)a + 4)), 
                (std.allocator_axis*)((byte*)a + 12), new std._Nonscalar_ptr_iterator_tag());
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    /// <summary>
    /// The stream counts as open when the word at offset 100 is non-zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsOpen(std.basic_ifstream* a)
    {
        return *(int*)((byte*)a + 100) != 0;
    }
    
    internal static unsafe void LockFile(std.basic_filebuf* a)
    {
        // Locks only when a file is attached at offset 84. UnlockFile must be called on the same object
        // to release the lock.
        uint file = (uint)(*(int*)((byte*)a + 84));
        if (file != 0U)
        {
            _lock_file((_iobuf*)file);
        }
    }
    
    /// <summary>
    /// The mirror of LockFile. It does nothing when no file is attached at offset 84.
    /// </summary>
    internal static unsafe void UnlockFile(std.basic_filebuf* a)
    {
        uint file = (uint)(*(int*)((byte*)a + 84));
        if (file != 0U)
        {
            _unlock_file((_iobuf*)file);
        }
    }
    
    /// <summary>
    /// Returns _Meta, or 0 when _Meta is -1, if the get area has a character before Gptr and that
    /// character matches or _Meta is -1. The byte cast compares the character as 0 to 255, so a
    /// previous 0x78 with _Meta 0x78 steps Gptr back and returns 0x78.
    /// </summary>
    internal static unsafe int PutBack(std.basic_filebuf* a, int _Meta)
    {
        if (Gptr((std.basic_streambuf*)a) != null && (uint)Eback((std.basic_streambuf*)a) < (uint)Gptr((std.basic_streambuf*)a))
        {
            if (-1 == _Meta || (byte)(*((sbyte*)Gptr((std.basic_streambuf*)a) - 1)) == _Meta)
            {
                GetDecrement((std.basic_streambuf*)a);
                return -1 != _Meta ? _Meta : 0;
            }
        }
        // The remaining paths need an attached file and a real character, so _Meta of -1 here
        // always yields -1.
        uint file = (uint)(*(int*)((byte*)a + 84));
        if (file != 0U && -1 != _Meta)
        {
            // Offset 68 is zero when no conversion facet is in use, as InitCodecvt sets it. Only then is
            // the character pushed back into the C file with ungetc.
            if (*(int*)((byte*)a + 68) == 0 && ungetc((byte)(_Meta), (_iobuf*)file) != -1)
            {
                return _Meta;
            }
            // Offset 72 inside the filebuf is a one-character putback slot. If Gptr already points
            // at it, the slot is in use and the call fails with -1.
            sbyte* slot = (sbyte*)a + 72;
            if ((int)Gptr((std.basic_streambuf*)a) != (int)slot)
            {
                *slot = (sbyte)(_Meta);
                SetBackBuffer(a);
                return _Meta;
            }
            return -1;
        }
        return -1;
    }
    
    /// <summary>
    /// On success, the filebuf is re-initialised over the same file with InitFilebuf and returned
    /// as its streambuf base. It returns null when no file is attached or setvbuf fails. The uint
    /// cast keeps only the low 32 bits of _Count.
    /// </summary>
    internal static unsafe std.basic_streambuf* SetBuffer(std.basic_filebuf* a, sbyte* _Buffer, long _Count)
    {
        uint file = (uint)(*(int*)((byte*)a + 84));
        if (file != 0U && setvbuf((_iobuf*)file, 
            _Buffer, 
            _Buffer != null || _Count != 0 ? 0 : 4, 
            (uint)(_Count)) == 0)
        {
            InitFilebuf(a, (_iobuf*)(*(int*)((byte*)a + 84)), std.basic_filebuf._Initfl._Openfl);
            return (std.basic_streambuf*)(a);
        }
        return null;
    }
    
    /// <summary>
    /// A facet that never converts stores 0 at offset 68 and skips InitStreambuf. Otherwise the
    /// facet pointer is stored and the stream buffer is initialised.
    /// </summary>
    internal static unsafe void InitCodecvt(std.basic_filebuf* a, std.locale* _Loc)
    {
        std.codecvt* facet = UseCodecvt(_Loc);
        if (AlwaysNoconv((std.codecvt_base*)facet))
        {
            *(int*)((byte*)a + 68) = 0;
            return;
        }
        *(int*)((byte*)a + 68) = (int)facet;
        InitStreambuf((std.basic_streambuf*)a);
    }
    
    /// <summary>
    /// Delegates entirely to TidyVector for the string vector.
    /// </summary>
    internal static unsafe void DestroyVector(std.vector_string* a)
    {
        TidyVector((std.vector_string*)(a));
    }
    
    /// <summary>
    /// Frees and zeroes exactly like the double-vector TidyVector, with no per-element destruction
    /// step.
    /// </summary>
    internal static unsafe void TidyVector(std.vector_vector3d* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    
    /// <summary>
    /// Same free-and-zero sequence as the other TidyVector overloads that skip per-element
    /// destruction.
    /// </summary>
    internal static unsafe void TidyVector(std.dm* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    /// <summary>
    /// Replaces the target of the handle stored in the first word and returns a, so assignments can
    /// be chained. The TabPage overload below behaves the same way.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gcroot_ProgressBar* AssignGcRoot(gcroot_ProgressBar* a, 
         System.Windows.Forms.ProgressBar t)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a);
        handle.Target = t;
        return a;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gcroot_TabPage* AssignGcRoot(gcroot_TabPage* a, 
         System.Windows.Forms.TabPage t)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)a);
        handle.Target = t;
        return a;
    }
    
    /// <summary>
    /// Returns the stored first word as an int pointer, without checking it.
    /// </summary>
    internal static unsafe int* Dereference(std.dv* a)
    {
        return (int*)(*(int*)a);
    }
    
    internal static unsafe void DestroyVector(std.hb* a)
    {
        TidyVector((std.hb*)(a));
    }
    
    /// <summary>
    /// Runs DestroyRange over [first, last) as Bond elements, with the allocator at offset 12,
    /// before freeing. It then zeroes the three words.
    /// </summary>
    internal static unsafe void TidyVector(std.vector_coord_data* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            DestroyRange((Bond*)(*(int*)a), (Bond*)(*(int*)((byte*)a + 4)), 
                (std.allocator_coord_data*)((byte*)a + 12), new std._Nonscalar_ptr_iterator_tag());
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    
    internal static unsafe void TidyVector(std.vector_vector_double* a)
    {
        if (*(int*)a != 0)
        {
            OrphanIterators((std._Container_base0*)a);
            // Each element owns its own storage, so DestroyElements runs over the range before the outer block
            // is freed.
            DestroyElements(a, (std.vector_double*)(*(int*)a), 
                (std.vector_double*)(*(int*)((byte*)a + 4)));
            delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }
    
    /// <summary>
    /// Each element here takes 16 bytes, so the byte distance is shifted right by 4. With first
    /// 3000 and last 3048, Size is 3.
    /// </summary>
    internal static unsafe uint Size(std.vector_vector_double* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) >> 4);
    }
    
    /// <summary>
    /// _Pos 2 on a first of 3000 gives address 3032.
    /// </summary>
    internal static unsafe std.vector_double* At(std.vector_vector_double* a, uint _Pos)
    {
        // No bounds check. _Pos must be less than the count from Size.
        return (std.vector_double*)((int)(_Pos * 16U) + *(int*)a);
    }
    /// <summary>
    /// Returns true when the word at offset 88 is non-zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ddr(std.dl* a)
    {
        return *(int*)((byte*)a + 88) != 0;
    }
    
    /// <summary>
    /// Returns the address held by the iterator, which points at an element slot that itself holds
    /// an Atom pointer.
    /// </summary>
    internal static unsafe Atom** Dereference(std.vector_atom_ptr_iterator* a)
    {
        return (Atom**)(*(int*)a);
    }
    /// <summary>
    /// Orders the two iterators by their stored addresses as unsigned values. This is meaningful
    /// only for iterators over the same vector.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorLess(std.vector_atom_ptr_const_iterator* a, std.vector_atom_ptr_const_iterator* _Right)
    {
        return (uint)(*(int*)a) < (uint)(*(int*)_Right);
    }
    /// <summary>
    /// A vector is empty exactly when its first and last pointers are equal, whether or not storage
    /// is allocated.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.vector_int* a)
    {
        return *(int*)a == *(int*)((byte*)a + 4);
    }
    
    /// <summary>
    /// Same as the mutable Begin: it copies the first pointer into b and returns b.
    /// </summary>
    internal static unsafe std.vector_atom_ptr_const_iterator* Begin(std.vector_atom_ptr* a, std.vector_atom_ptr_const_iterator* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }
}
