/*
 * Converts rotations between quaternions and row-major 4x4 double matrices, in both directions.
 * Quaternion components sit at fixed byte offsets (w at 8, z at 16, y at 24, x at 32), and
 * QuaternionGetMatrix keeps its matrix inside the quaternion itself. The remaining methods are
 * small helpers over native containers whose pointers are stored as 32-bit integers. These are
 * vectors of 16-byte vector_double elements and vectors of doubles (first, last and end at offsets
 * 0, 4 and 8), wide strings that keep short text inline and use a heap buffer once capacity
 * reaches 8, and string-keyed tree maps built from a head node plus nodes carrying links, a pair,
 * a color byte and a nil flag. The element constructors skip a null slot; if construction throws,
 * they pass the slot to delete and rethrow. The appends turn a source address that lies inside the
 * buffer into an index before growing, so an element can be appended to its own vector.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Builds the rotation quaternion for a turn of degrees about the axis (x, y, z). The angle is
    /// converted to radians and halved; w gets its cosine, and each axis component is scaled by its
    /// sine. The axis is used as given, so the result has unit length only when the axis does.
    /// Example: 90 degrees about (0, 0, 1) gives a half angle of π/4, so w = z ≈ 0.7071 and x = y =
    /// 0.
    /// </summary>
    internal static unsafe void QuaternionFromAxisAngle(Quaternion* a, double x, double y, double z, double degrees)
    {
        double sinHalf;
        double halfAngle = degrees / 180.0 * 3.141592653589793;
        // Halving is needed because a quaternion rotates by twice the angle encoded in it; 180
        // degrees becomes π/2 here, which gives w = 0.
        halfAngle *= 0.5;
        sinHalf = Math.Sin(halfAngle);
        *(double*)((nint)a + 8) = Math.Cos(halfAngle);
        *(double*)((nint)a + 32) = sinHalf * x;
        *(double*)((nint)a + 24) = sinHalf * y;
        *(double*)((nint)a + 16) = sinHalf * z;
    }

    /// <summary>
    /// Reads the rotation part of a row-major 4x4 double matrix, whose diagonal sits at byte
    /// offsets 0, 40 and 80, and writes the matching quaternion into a. It chooses among four
    /// formulas so that the divisor is built from a quantity that is not close to zero.
    /// </summary>
    internal static unsafe void QuaternionFromMatrix(Quaternion* a, double* pMatrix)
    {
        double fourZ;
        double fourY;
        double fourX;
        double scale;
        // For a unit quaternion this sum equals 4w², so its square root is 2|w|. For the identity
        // matrix it is 4: sqrt gives 2, scale is 0.25, w = 0.25 / 0.25 = 1, and all three
        // differences are 0.
        double tracePlusOne = *pMatrix + *(double*)((nint)pMatrix + 40) + *(double*)((nint)pMatrix + 80) + 1.0;
        // The threshold rejects matrices where w would be tiny and dividing by it would magnify
        // error. A 180-degree turn gives exactly 0 here and falls through to the branches below.
        if (tracePlusOne > 0.0001)
        {
            // The float casts take the square root in single precision, so the result carries
            // about seven significant digits. For x, QuaternionToMatrix writes 2(yz + wx) at
            // offset 48 and 2(yz − wx) at offset 72. Their difference is 4wx, and scale equals
            // 1/(4w), which leaves x.
            scale = 0.5 / (float)Math.Sqrt((float)tracePlusOne);
            *(double*)((nint)a + 8) = 0.25 / scale;
            *(double*)((nint)a + 32) = (*(double*)((nint)pMatrix + 48) - *(double*)((nint)pMatrix + 72)) * scale;
            *(double*)((nint)a + 24) = (*(double*)((nint)pMatrix + 64) - *(double*)((nint)pMatrix + 16)) * scale;
            *(double*)((nint)a + 16) = (*(double*)((nint)pMatrix + 8) - *(double*)((nint)pMatrix + 32)) * scale;
            return;
        }
        // Here w is near zero, so the largest diagonal entry picks which of x, y or z is big
        // enough to divide by. A tie at the top, such as m00 equal to m11, fails this strict test
        // and goes to a later branch. Example: 180 degrees about x gives the diagonal (1, −1, −1),
        // so this branch runs.
        if (*pMatrix > *(double*)((nint)pMatrix + 40) && *pMatrix > *(double*)((nint)pMatrix + 80))
        {
            // fourX is 4|x|, because sqrt(1 + m00 − m11 − m22) equals 2|x| and is then doubled. In
            // the 180-degree x example, sqrt(4) · 2 = 4, so x = 1 and w = (m21 − m12) / 4 = 0.
            fourX = (float)Math.Sqrt((float)(*pMatrix + 1.0 - *(double*)((nint)pMatrix + 40) - *(double*)((nint)pMatrix + 80))) * 2.0;
            *(double*)((nint)a + 8) = (*(double*)((nint)pMatrix + 72) - *(double*)((nint)pMatrix + 48)) / fourX;
            *(double*)((nint)a + 32) = fourX * 0.25;
            *(double*)((nint)a + 24) = (*(double*)((nint)pMatrix + 32) + *(double*)((nint)pMatrix + 8)) / fourX;
            *(double*)((nint)a + 16) = (*(double*)((nint)pMatrix + 64) + *(double*)((nint)pMatrix + 16)) / fourX;
        }
        else if (*(double*)((nint)pMatrix + 40) > *(double*)((nint)pMatrix + 80))
        {
            // Same scheme with y dominant. fourY is 4|y|, and the other components are sums or
            // differences of mirrored off-diagonal entries divided by it.
            fourY = (float)Math.Sqrt((float)(*(double*)((nint)pMatrix + 40) + 1.0 - *pMatrix - *(double*)((nint)pMatrix + 80))) * 2.0;
            *(double*)((nint)a + 8) = (*(double*)((nint)pMatrix + 64) - *(double*)((nint)pMatrix + 16)) / fourY;
            *(double*)((nint)a + 32) = (*(double*)((nint)pMatrix + 32) + *(double*)((nint)pMatrix + 8)) / fourY;
            *(double*)((nint)a + 24) = fourY * 0.25;
            *(double*)((nint)a + 16) = (*(double*)((nint)pMatrix + 72) + *(double*)((nint)pMatrix + 48)) / fourY;
        }
        else
        {
            // Fallback when neither earlier test holds, including ties. fourZ is 4|z|, and z
            // itself is a quarter of it.
            fourZ = (float)Math.Sqrt((float)(*(double*)((nint)pMatrix + 80) + 1.0 - *pMatrix - *(double*)((nint)pMatrix + 40))) * 2.0;
            *(double*)((nint)a + 8) = (*(double*)((nint)pMatrix + 32) - *(double*)((nint)pMatrix + 8)) / fourZ;
            *(double*)((nint)a + 32) = (*(double*)((nint)pMatrix + 64) + *(double*)((nint)pMatrix + 16)) / fourZ;
            *(double*)((nint)a + 24) = (*(double*)((nint)pMatrix + 72) + *(double*)((nint)pMatrix + 48)) / fourZ;
            *(double*)((nint)a + 16) = fourZ * 0.25;
        }
    }

    /// <summary>
    /// Writes the rotation matrix for quaternion a into a caller-supplied 16-double buffer in the
    /// same row-major layout that QuaternionFromMatrix reads. The last row and column are set to identity. A null
    /// buffer leaves everything untouched. The input should be unit length, because the diagonal
    /// terms assume w² + x² + y² + z² = 1.
    /// </summary>
    internal static unsafe void QuaternionToMatrix(Quaternion* a, double* pMatrix)
    {
        if (pMatrix != null)
        {
            // y and z are read once: they build the first diagonal term here, and together with x
            // they build the other two.
            double y = *(double*)((nint)a + 24);
            // Offsets 48 and 72 receive 2(yz + wx) and 2(yz − wx), the pair QuaternionFromMatrix
            // subtracts to recover x. The zeros at 24, 56 and 88 to 112 and the 1 at 120 complete
            // an affine 4x4 matrix with no translation.
            double z = *(double*)((nint)a + 16);
            *pMatrix = 1.0 - (z * z + y * y) * 2.0;
            *(double*)((nint)pMatrix + 8) = (*(double*)((nint)a + 8) * *(double*)((nint)a + 16) + *(double*)((nint)a + 32) * *(double*)((nint)a + 24)) * 2.0;
            *(double*)((nint)pMatrix + 16) = (*(double*)((nint)a + 32) * *(double*)((nint)a + 16) - *(double*)((nint)a + 8) * *(double*)((nint)a + 24)) * 2.0;
            *(double*)((nint)pMatrix + 24) = 0.0;
            *(double*)((nint)pMatrix + 32) = (*(double*)((nint)a + 32) * *(double*)((nint)a + 24) - *(double*)((nint)a + 8) * *(double*)((nint)a + 16)) * 2.0;
            // x joins z to build the second diagonal element.
            double x = *(double*)((nint)a + 32);
            *(double*)((nint)pMatrix + 40) = 1.0 - (x * x + z * z) * 2.0;
            *(double*)((nint)pMatrix + 48) = (*(double*)((nint)a + 24) * *(double*)((nint)a + 16) + *(double*)((nint)a + 32) * *(double*)((nint)a + 8)) * 2.0;
            *(double*)((nint)pMatrix + 56) = 0.0;
            *(double*)((nint)pMatrix + 64) = (*(double*)((nint)a + 8) * *(double*)((nint)a + 24) + *(double*)((nint)a + 32) * *(double*)((nint)a + 16)) * 2.0;
            *(double*)((nint)pMatrix + 72) = (*(double*)((nint)a + 24) * *(double*)((nint)a + 16) - *(double*)((nint)a + 32) * *(double*)((nint)a + 8)) * 2.0;
            // x and y build the third diagonal element.
            *(double*)((nint)pMatrix + 80) = 1.0 - (x * x + y * y) * 2.0;
            *(double*)((nint)pMatrix + 88) = 0.0;
            *(double*)((nint)pMatrix + 96) = 0.0;
            *(double*)((nint)pMatrix + 104) = 0.0;
            *(double*)((nint)pMatrix + 112) = 0.0;
            *(double*)((nint)pMatrix + 120) = 1.0;
        }
    }

    /// <summary>
    /// This variant writes the matrix into the Quaternion object itself, in 16 doubles starting at
    /// offset 40, and returns a pointer to them. The off-diagonal terms are the same products as in
    /// QuaternionToMatrix, computed once and shared between mirrored entries.
    /// </summary>
    internal static unsafe double* QuaternionGetMatrix(Quaternion* a)
    {
        // The matrix fills bytes 40 through 167 of the Quaternion, right after the four
        // components. Each call overwrites the previous matrix, and the returned pointer refers to
        // a's own storage.
        double* matrix = (double*)((nint)a + 40);
        if (matrix == null)
        {
            return null;
        }
        // Squares and cross products are cached in locals, so each is computed once even though
        // several matrix entries use it.
        double y = *(double*)((nint)a + 24);
        double yy = y * y;
        double z = *(double*)((nint)a + 16);
        double zz = z * z;
        *matrix = 1.0 - (zz + yy) * 2.0;
        // xy and wz serve matrix index 1 (a + 48) as their sum and index 4 (a + 72) as xy − wz.
        double xy = *(double*)((nint)a + 32) * *(double*)((nint)a + 24);
        double wz = *(double*)((nint)a + 8) * *(double*)((nint)a + 16);
        *(double*)((nint)a + 48) = (wz + xy) * 2.0;
        // xz and wy serve index 2 (a + 56) as xz − wy and index 8 (a + 104) as wy + xz.
        double xz = *(double*)((nint)a + 32) * *(double*)((nint)a + 16);
        double wy = *(double*)((nint)a + 8) * *(double*)((nint)a + 24);
        *(double*)((nint)a + 56) = (xz - wy) * 2.0;
        *(double*)((nint)a + 64) = 0.0;
        *(double*)((nint)a + 72) = (xy - wz) * 2.0;
        double x = *(double*)((nint)a + 32);
        double xx = x * x;
        *(double*)((nint)a + 80) = 1.0 - (xx + zz) * 2.0;
        // yz and wx serve index 6 (a + 88) as their sum and index 9 (a + 112) as yz − wx. wx is
        // formed as x times w, which is the same product.
        double yz = *(double*)((nint)a + 24) * *(double*)((nint)a + 16);
        double wx = *(double*)((nint)a + 32) * *(double*)((nint)a + 8);
        *(double*)((nint)a + 88) = (wx + yz) * 2.0;
        *(double*)((nint)a + 96) = 0.0;
        *(double*)((nint)a + 104) = (wy + xz) * 2.0;
        *(double*)((nint)a + 112) = (yz - wx) * 2.0;
        *(double*)((nint)a + 120) = 1.0 - (xx + yy) * 2.0;
        *(double*)((nint)a + 128) = 0.0;
        *(double*)((nint)a + 136) = 0.0;
        *(double*)((nint)a + 144) = 0.0;
        *(double*)((nint)a + 152) = 0.0;
        *(double*)((nint)a + 160) = 1.0;
        // Returns a + 40, the first of the 16 row-major doubles.
        return matrix;
    }

    /// <summary>
    /// Forwards to Math.Abs, so a NaN input gives NaN.
    /// </summary>
    internal static double abs(double _X)
    {
        return Math.Abs(_X);
    }

    /// <summary>
    /// Sets the outer vector's three 32-bit pointer fields (first at 0, last at 4, end at 8) to
    /// zero. Capacity and IsInside then read this state as zero elements. Returns a so the call can
    /// be chained.
    /// </summary>
    internal static unsafe std.vector_vector_double* InitVector(std.vector_vector_double* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Appends a copy of *_Val to a vector whose elements are 16 bytes wide. The copy is built in
    /// the slot at last, and last advances by 16 only after that succeeds, so a throwing copy
    /// leaves the count unchanged.
    /// </summary>
    internal static unsafe void PushBack(std.vector_vector_double* a, std.vector_double* _Val)
    {
        uint last = (uint)(*(int*)((nint)a + 4));
        // This is the same [first, last) test IsInside performs. It detects a _Val inside the
        // vector's own buffer, which growth could release before the copy is read.
        if ((nuint)(nint)_Val < last && (uint)(*(int*)a) <= (nuint)(nint)_Val)
        {
            // Stores an element index instead of the pointer. Example: a _Val 48 bytes past first
            // gives index 3, and source is rebuilt as the new first + 48 after any reallocation.
            nint index = (nint)_Val - *(int*)a >> 4;
            // last equal to end means no spare slot remains, so Reserve runs with argument 1
            // before anything is written at last.
            if ((int)last == *(int*)((nint)a + 8))
            {
                Reserve(a, 1u);
            }
            std.vector_double* source = (std.vector_double*)(index * 16 + *(int*)a);
            // last is read again after Reserve because a reallocation changes it.
            std.vector_double* _Ptr = (std.vector_double*)(*(int*)((nint)a + 4));
            std.vector_double* target = _Ptr;
            try
            {
                if (_Ptr != null)
                {
                    InitVector(_Ptr, source);
                }
            }
            catch
            {
                // When the copy throws, the slot is passed to delete and the exception is rethrown
                // without touching the size field.
                delete(target, _Ptr);
                throw;
            }

            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 16;
        }
        else
        {
            // _Val lies outside the buffer, so growth cannot move it and the pointer is used
            // directly after Reserve.
            if ((int)last == *(int*)((nint)a + 8))
            {
                Reserve(a, 1u);
            }
            std.vector_double* slot;
            std.vector_double* target = slot = (std.vector_double*)(*(int*)((nint)a + 4));
            try
            {
                if (slot != null)
                {
                    InitVector(slot, _Val);
                }
            }
            catch
            {
                delete(target, slot);
                throw;
            }

            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 16;
        }
    }

    /// <summary>
    /// True when _Ptr lies in [first, last), compared as unsigned addresses. The slot at last
    /// itself counts as outside.
    /// </summary>
    internal static unsafe bool IsInside(std.vector_vector_double* a, std.vector_double* _Ptr)
    {
        return (nuint)(nint)_Ptr < (uint)(*(int*)((nint)a + 4)) && (uint)(*(int*)a) <= (nuint)(nint)_Ptr;
    }

    internal static unsafe void OrphanRange(std.vector_vector_double* a, std.vector_double* b, std.vector_double* c)
    {
    }

    internal static unsafe std.allocator_vector_double* InitAllocator(std.allocator_vector_double* a)
    {
        return a;
    }

    /// <summary>
    /// Capacity in elements is the byte span end − first divided by the 16-byte element size.
    /// Example: a 64-byte span gives 4.
    /// </summary>
    internal static unsafe uint Capacity(std.vector_vector_double* a)
    {
        return (uint)(*(int*)((nint)a + 8) - *(int*)a >> 4);
    }

    /// <summary>
    /// Computes the next capacity: the current capacity plus half of it, or _Count if that is
    /// larger. Example: capacity 10 gives 15, and a request of 20 returns 20. From capacity 0 or 1,
    /// half is 0, so only _Count can raise the result.
    /// </summary>
    internal static unsafe uint GrowTo(std.vector_vector_double* a, uint _Count)
    {
        uint capacity = (uint)(*(int*)((nint)a + 8) - *(int*)a >> 4);
        uint half = capacity >> 1;
        uint grown;
        // Checks whether adding half would pass 268435455, written as a subtraction so the sum
        // itself cannot overflow. On that path grown is 0, so the result becomes _Count.
        if (268435455u - half < capacity)
        {
            grown = 0u;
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

    internal static unsafe std.vector_double* MoveValue(std.vector_double* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copy-constructs *_Src into the raw slot _Pdest through the two-argument InitVector. A null
    /// destination does nothing. If the copy throws, the slot is passed to delete and the exception
    /// propagates.
    /// </summary>
    internal static unsafe void ConstructElementCopy(std.allocator_vector_double* _Alval, std.vector_double* _Pdest, std.vector_double* _Src)
    {
        std.vector_double* a = _Pdest;
        try
        {
            if (_Pdest == null)
            {
                return;
            }
            InitVector(_Pdest, _Src);
        }
        catch
        {
            delete(a, _Pdest);
            throw;
        }
    }

    /// <summary>
    /// Forwards to UninitializedMove with the allocator stored 12 bytes into the outer vector and a
    /// non-scalar iterator tag, and returns that call's result.
    /// </summary>
    internal static unsafe std.vector_double* UninitializedCopy(std.vector_vector_double* a, std.vector_double* _First, std.vector_double* _Last, std.vector_double* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_vector_double*)((nint)a + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.vector_double* UncheckedArgument(std.vector_double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same steps as ConstructElementCopy with the allocator first: a null _Ptr is skipped, and a
    /// throwing copy deletes the slot and rethrows.
    /// </summary>
    internal static unsafe void ConstructAtCopy(std.allocator_vector_double* a, std.vector_double* _Ptr, std.vector_double* _Val)
    {
        std.vector_double* a2 = _Ptr;
        try
        {
            if (_Ptr == null)
            {
                return;
            }
            InitVector(_Ptr, _Val);
        }
        catch
        {
            delete(a2, _Ptr);
            throw;
        }
    }

    /// <summary>
    /// Forwards to UninitializedMove with the caller's allocator and a non-scalar iterator tag.
    /// </summary>
    internal static unsafe std.vector_double* UninitializedCopy(std.vector_double* _First, std.vector_double* _Last, std.vector_double* _Dest, std.allocator_vector_double* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Ignores a and returns null.
    /// </summary>
    internal static unsafe std.vector_double* NoDoubleVector(std.vector_double* a)
    {
        return null;
    }

    /// <summary>
    /// Move-constructs into the raw slot _Pdest. Its first, last and end are zeroed first, so
    /// MoveAssignVector sees an empty target, frees nothing and then takes over the source's
    /// buffer.
    /// </summary>
    internal static unsafe void ConstructElementMoved(std.allocator_vector_double* _Alval, std.vector_double* _Pdest, std.vector_double* _Src)
    {
        std.vector_double* a = _Pdest;
        try
        {
            if (_Pdest == null)
            {
                return;
            }
            *(int*)_Pdest = 0;
            *(int*)((nint)_Pdest + 4) = 0;
            *(int*)((nint)_Pdest + 8) = 0;
            MoveAssignVector(_Pdest, _Src);
        }
        catch
        {
            delete(a, _Pdest);
            throw;
        }
    }

    /// <summary>
    /// Same steps as ConstructElementMoved, under the allocator-first signature.
    /// </summary>
    internal static unsafe void ConstructAtMoved(std.allocator_vector_double* a, std.vector_double* _Ptr, std.vector_double* _Val)
    {
        std.vector_double* a2 = _Ptr;
        try
        {
            if (_Ptr == null)
            {
                return;
            }
            *(int*)_Ptr = 0;
            *(int*)((nint)_Ptr + 4) = 0;
            *(int*)((nint)_Ptr + 8) = 0;
            MoveAssignVector(_Ptr, _Val);
        }
        catch
        {
            delete(a2, _Ptr);
            throw;
        }
    }

    /// <summary>
    /// Zeroes a and moves _Right into it, leaving _Right empty, then returns a.
    /// </summary>
    internal static unsafe std.vector_double* MoveConstructVector(std.vector_double* a, std.vector_double* _Right)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        MoveAssignVector(a, _Right);
        return a;
    }

    /// <summary>
    /// Transfers _Right's buffer to a. A self-move is skipped entirely, because freeing a's buffer
    /// would also free _Right's.
    /// </summary>
    internal static unsafe void MoveAssignVector(std.vector_double* a, std.vector_double* _Right)
    {
        if ((nint)a != (nint)_Right)
        {
            // Only a nonzero first marks an owned buffer; its iterators are orphaned before the
            // buffer is deleted.
            if (*(int*)a != 0)
            {
                OrphanIterators((std._Container_base0*)a);
                delete((void*)(*(int*)a));
            }
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
            // Iterator ownership is swapped before the three pointers are copied. _Right's fields
            // are then zeroed, so the buffer has a single owner and destroying _Right releases
            // nothing.
            SwapIterators((std._Container_base0*)a, (std._Container_base0*)_Right);
            *(int*)a = *(int*)_Right;
            *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }
    }

    /// <summary>
    /// Appends a double to a vector of 8-byte elements. It follows the same aliasing-safe pattern
    /// as PushBack but with a stride of 8.
    /// </summary>
    internal static unsafe void PushBackMoved(std.vector_double* a, double* _Val)
    {
        uint last = (uint)(*(int*)((nint)a + 4));
        // Same aliasing test as PushBack, measured in 8-byte elements against the range before any
        // growth.
        if ((nuint)(nint)_Val < last && (uint)(*(int*)a) <= (nuint)(nint)_Val)
        {
            // The index is saved because Reserve may reallocate and move the element that _Val refers
            // to.
            nint index = (nint)_Val - *(int*)a >> 3;
            // A full buffer is grown before writing. An aliasing _Val 16 bytes past first is index
            // 2 and is rebuilt below as the new first + 16.
            if ((int)last == *(int*)((nint)a + 8))
            {
                Reserve(a, 1u);
            }
            double* source = (double*)(index * 8 + *(int*)a);
            double* _Ptr = (double*)(*(int*)((nint)a + 4));
            double* target = _Ptr;
            try
            {
                if (_Ptr != null)
                {
                    *_Ptr = *source;
                }
            }
            catch
            {
                delete(target, _Ptr);
                throw;
            }

            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 8;
        }
        else
        {
            // Outside the buffer, _Val stays valid across Reserve and is read directly.
            if ((int)last == *(int*)((nint)a + 8))
            {
                Reserve(a, 1u);
            }
            double* slot = (double*)(*(int*)((nint)a + 4));
            double* target = slot;
            try
            {
                if (slot != null)
                {
                    *slot = *_Val;
                }
            }
            catch
            {
                delete(target, slot);
                throw;
            }
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 8;
        }
    }

    /// <summary>
    /// The iterator is a single 32-bit element pointer. Begin copies first and End copies last, so
    /// an empty vector gives equal iterators.
    /// </summary>
    internal static unsafe std.vector_double_iterator* Begin(std.vector_double* a, std.vector_double_iterator* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.vector_double_iterator* End(std.vector_double* a, std.vector_double_iterator* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.allocator_double* GetAllocator(std.vector_double* a, std.allocator_double* b)
    {
        return b;
    }

    /// <summary>
    /// Returns the stored address as a double pointer without any bounds check.
    /// </summary>
    internal static unsafe double* Dereference(std.vector_double_iterator* a)
    {
        return (double*)(*(int*)a);
    }

    /// <summary>
    /// Advances by 8 bytes, which is one double.
    /// </summary>
    internal static unsafe std.vector_double_iterator* Increment(std.vector_double_iterator* a)
    {
        *(int*)a += 8;
        return a;
    }

    /// <summary>
    /// Keeps only the element pointer; _Pvector is not stored.
    /// </summary>
    internal static unsafe std.vector_double_iterator* InitIterator(std.vector_double_iterator* a, double* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    internal static unsafe std.vector_double* Unfancy(std.vector_double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns false for every pair, and AllocatorEquals returns true, so any two double allocators
    /// compare as interchangeable.
    /// </summary>
    internal static unsafe bool AllocatorNotEquals(std.allocator_double* _Left, std.allocator_double* _Right)
    {
        return false;
    }

    internal static unsafe double* Unfancy(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* AddressOf(double* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Moving a double is a plain copy; a null _Pdest is skipped.
    /// </summary>
    internal static unsafe void ConstructElementMoved(std.allocator_double* _Alval, double* _Pdest, double* _Src)
    {
        double* target = _Pdest;
        try
        {
            if (_Pdest == null)
            {
                return;
            }
            *_Pdest = *_Src;
        }
        catch
        {
            delete(target, _Pdest);
            throw;
        }
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest with memmove, so overlapping ranges are allowed, and returns
    /// the address just past the last double written. Example: a 3-double range is 24 bytes, and
    /// the result is _Dest + 3. The byte count is rounded down to whole doubles and truncated to 32
    /// bits.
    /// </summary>
    internal static unsafe double* CopyRange(double* _First, double* _Last, double* _Dest)
    {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        memmove(_Dest, _First, byteCount);
        return (double*)((int)byteCount + (nint)_Dest);
    }

    /// <summary>
    /// Stores *_Val into *_Ptr unless _Ptr is null.
    /// </summary>
    internal static unsafe void ConstructDoubleAt(std.allocator_double* a, double* _Ptr, double* _Val)
    {
        double* target = _Ptr;
        try
        {
            if (_Ptr == null)
            {
                return;
            }
            *_Ptr = *_Val;
        }
        catch
        {
            delete(target, _Ptr);
            throw;
        }
    }

    internal static unsafe bool AllocatorEquals(std.allocator_double* a, std.allocator_double* b)
    {
        return true;
    }

    /// <summary>
    /// Same computation as the three-argument CopyRange; the scalar iterator tag only selects this
    /// overload.
    /// </summary>
    internal static unsafe double* CopyRange(double* _First, double* _Last, double* _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        memmove(_Dest, _First, byteCount);
        return (double*)((int)byteCount + (nint)_Dest);
    }

    /// <summary>
    /// Forwards to __ExceptionPtrCopy and returns a.
    /// </summary>
    internal static unsafe std._Exception_ptr* CopyExceptionPtr(std._Exception_ptr* a, std._Exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(a, _Rhs);
        return a;
    }

    /// <summary>
    /// _N counts wide chars of 2 bytes each, so 5 moves 10 bytes. memmove allows overlap, and its
    /// result is cast back to char*.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove(_S1, _S2, _N * 2);
    }

    /// <summary>
    /// Same 2-bytes-per-char arithmetic as wmemmove.
    /// </summary>
    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memmove(_First1, _First2, _Count * 2);
    }

    /// <summary>
    /// Copies one 16-bit code unit.
    /// </summary>
    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(short*)_Left = (short)(*(short*)_Right);
    }

    /// <summary>
    /// Copies the parent's first 32-bit field into the iterator. With a null parent the iterator
    /// keeps its previous contents.
    /// </summary>
    internal static unsafe void AdoptContainer(std._Iterator_base12* a, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)a = *(int*)_Parent;
        }
    }

    internal static unsafe std.ll* CopyAllocator(std.ll* a, std.ll* b)
    {
        return a;
    }

    /// <summary>
    /// First builds an empty wide string in the inline state: capacity 7 at offset 20, size 0 at
    /// offset 16 and a zero first unit. AssignWideString then copies from _Right with start 0 and
    /// count uint.MaxValue.
    /// </summary>
    internal static unsafe std.wstring* ConstructWideString(std.wstring* a, std.wstring* _Right)
    {
        *(int*)((nint)a + 20) = 7;
        *(int*)((nint)a + 16) = 0;
        *(short*)a = 0;
        AssignWideString(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    /// <summary>
    /// A capacity of 8 or more means offset 0 holds a heap pointer that must be freed; below 8 the
    /// characters sit inline and nothing is freed. The string is then reset to the empty inline
    /// state, so a repeated call frees nothing.
    /// </summary>
    internal static unsafe void DestroyWideString(std.wstring* a)
    {
        if (8u <= (uint)(*(int*)((nint)a + 20)))
        {
            delete((void*)(*(int*)a));
        }
        *(int*)((nint)a + 20) = 7;
        *(int*)((nint)a + 16) = 0;
        *(short*)a = 0;
    }

    /// <summary>
    /// Reads the length field at offset 16, counted in wide chars; StringSetLength keeps the
    /// terminator outside this count.
    /// </summary>
    internal static unsafe uint WideStringSize(std.wstring* a)
    {
        return (uint)(*(int*)((nint)a + 16));
    }

    internal static unsafe boost.lambda.nb* dsi(boost.lambda.nb* a)
    {
        return a;
    }

    internal static unsafe boost.lambda.nc* dsj(boost.lambda.nc* a)
    {
        return a;
    }

    internal static unsafe boost.lambda.nd* dsk(boost.lambda.nd* a)
    {
        return a;
    }

    /// <summary>
    /// Reinterprets both arguments as map_string_floats, delegates to CopyTree and returns a.
    /// </summary>
    internal static unsafe std.ly* CopyMap(std.ly* a, std.ly* _Right)
    {
        CopyTree((std.map_string_floats*)a, (std.map_string_floats*)_Right);
        return a;
    }

    /// <summary>
    /// Same delegation to CopyTree, for map_string_int.
    /// </summary>
    internal static unsafe std.lz* CopyMap(std.lz* a, std.lz* _Right)
    {
        CopyTree((std.map_string_int*)a, (std.map_string_int*)_Right);
        return a;
    }

    internal static unsafe std.wstring_val* InitStringValue(std.wstring_val* a, std.allocator_wchar* _Al)
    {
        return a;
    }

    internal static unsafe void DestroyStringValue(std.wstring_val* a)
    {
    }

    internal static unsafe std.allocator_wchar* CopyAllocator(std.allocator_wchar* a, std.allocator_wchar* b)
    {
        return a;
    }

    /// <summary>
    /// Deletes only the head node whose pointer is stored at offset 4.
    /// </summary>
    internal static unsafe void FreeHead(std.map_string_floats_val* a)
    {
        delete((void*)(*(int*)((nint)a + 4)));
    }

    internal static unsafe void FreeHead(std.map_string_int_val* a)
    {
        delete((void*)(*(int*)((nint)a + 4)));
    }

    /// <summary>
    /// Sets the length and writes a terminating zero at unit _Newsize, in the heap buffer when
    /// capacity is 8 or more and inline otherwise. Example: length 3 in the inline buffer puts the
    /// zero at byte 6 of the string object. _Newsize must not exceed the capacity.
    /// </summary>
    internal static unsafe void StringSetLength(std.wstring* a, uint _Newsize)
    {
        *(int*)((nint)a + 16) = (int)_Newsize;
        char* _First;
        if (8u <= (uint)(*(int*)((nint)a + 20)))
        {
            _First = (char*)(*(int*)a);
        }
        else
        {
            _First = (char*)a;
        }
        *(short*)((int)(_Newsize * 2) + (nint)_First) = 0;
    }

    /// <summary>
    /// The count is ignored and the pointer goes straight to delete.
    /// </summary>
    internal static unsafe void Deallocate(std.allocator_wchar* a, char* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// End is the head node, read from offset 4 of the map.
    /// </summary>
    internal static unsafe std.map_string_floats_iterator* End(std.map_string_floats* a, std.map_string_floats_iterator* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.less_string* GetAllocator(std.map_string_floats* a, std.less_string* b)
    {
        return b;
    }

    internal static unsafe std.allocator_pair_string_floats* CopyAllocator(std.allocator_pair_string_floats* a, std.allocator_pair_string_floats* b)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.allocator_map_string_floats_node* a, std.map_string_floats_node._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe std.map_string_int_iterator* End(std.map_string_int* a, std.map_string_int_iterator* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.less_string* GetAllocator(std.map_string_int* a, std.less_string* b)
    {
        return b;
    }

    internal static unsafe std.allocator_pair_string_int* CopyAllocator(std.allocator_pair_string_int* a, std.allocator_pair_string_int* b)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.allocator_map_string_int_node* a, std.map_string_int_node._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns a fixed maximum length; the wide-char allocator's MaxSize returns one more.
    /// </summary>
    internal static unsafe uint MaxSize(std.wstring* a)
    {
        return 2147483646u;
    }

    /// <summary>
    /// The element count is stored at offset 8 of the map, so reading it takes constant time.
    /// </summary>
    internal static unsafe uint Size(std.map_string_floats* a)
    {
        return (uint)(*(int*)((nint)a + 8));
    }

    /// <summary>
    /// The head node's left, parent and right fields hold the leftmost node, the root and the
    /// rightmost node. These three accessors return the addresses of those fields inside the head,
    /// at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe std.map_string_floats_node._Node** TreeLeftmost(std.map_string_floats* a)
    {
        return (std.map_string_floats_node._Node**)(*(int*)((nint)a + 4));
    }

    internal static unsafe std.map_string_floats_node._Node** TreeRightmost(std.map_string_floats* a)
    {
        return (std.map_string_floats_node._Node**)(*(int*)((nint)a + 4) + 8);
    }

    internal static unsafe std.map_string_floats_node._Node** TreeRoot(std.map_string_floats* a)
    {
        return (std.map_string_floats_node._Node**)(*(int*)((nint)a + 4) + 4);
    }

    /// <summary>
    /// Floats-map nodes keep the color byte at 56 and the nil flag at 57, after left (0), parent
    /// (4), right (8) and the key/value pair starting at 12.
    /// </summary>
    internal static unsafe sbyte* NodeColor(std.map_string_floats_node._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 56);
    }

    internal static unsafe sbyte* NodeIsNil(std.map_string_floats_node._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 57);
    }

    internal static unsafe std.map_string_floats_node._Node** NodeLeft(std.map_string_floats_node._Node* _Pnode)
    {
        return (std.map_string_floats_node._Node**)_Pnode;
    }

    internal static unsafe std.map_string_floats_node._Node** NodeParent(std.map_string_floats_node._Node* _Pnode)
    {
        return (std.map_string_floats_node._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.map_string_floats_node._Node** NodeRight(std.map_string_floats_node._Node* _Pnode)
    {
        return (std.map_string_floats_node._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.map_string_floats_node* InitTreeValue(std.map_string_floats_node* a, std.less_string* _Parg, std.allocator_pair_string_floats* _Al)
    {
        std.less_string allocator_base2 = *_Parg;
        return a;
    }

    /// <summary>
    /// Forwards the count, with a second argument of 0, to AllocateNameFloatsNodes.
    /// </summary>
    internal static unsafe std.map_string_floats_node._Node* Allocate(std.allocator_map_string_floats_node* a, uint _Count)
    {
        return AllocateNameFloatsNodes(_Count, 0);
    }

    internal static unsafe uint Size(std.map_string_int* a)
    {
        return (uint)(*(int*)((nint)a + 8));
    }

    internal static unsafe std.map_string_int_node._Node** TreeLeftmost(std.map_string_int* a)
    {
        return (std.map_string_int_node._Node**)(*(int*)((nint)a + 4));
    }

    internal static unsafe std.map_string_int_node._Node** TreeRightmost(std.map_string_int* a)
    {
        return (std.map_string_int_node._Node**)(*(int*)((nint)a + 4) + 8);
    }

    internal static unsafe std.map_string_int_node._Node** TreeRoot(std.map_string_int* a)
    {
        return (std.map_string_int_node._Node**)(*(int*)((nint)a + 4) + 4);
    }

    /// <summary>
    /// Int-map nodes are smaller, with the color byte at 44 and the nil flag at 45. Their link
    /// fields at 0, 4 and 8 and the pair at 12 match the floats map.
    /// </summary>
    internal static unsafe sbyte* NodeColor(std.map_string_int_node._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 44);
    }

    internal static unsafe sbyte* NodeIsNil(std.map_string_int_node._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 45);
    }

    internal static unsafe std.map_string_int_node._Node** NodeLeft(std.map_string_int_node._Node* _Pnode)
    {
        return (std.map_string_int_node._Node**)_Pnode;
    }

    internal static unsafe std.map_string_int_node._Node** NodeParent(std.map_string_int_node._Node* _Pnode)
    {
        return (std.map_string_int_node._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.map_string_int_node._Node** NodeRight(std.map_string_int_node._Node* _Pnode)
    {
        return (std.map_string_int_node._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.map_string_int_node* InitTreeValue(std.map_string_int_node* a, std.less_string* _Parg, std.allocator_pair_string_int* _Al)
    {
        std.less_string allocator_base2 = *_Parg;
        return a;
    }

    internal static unsafe std.map_string_int_node._Node* Allocate(std.allocator_map_string_int_node* a, uint _Count)
    {
        return AllocateNameIntNodes(_Count, 0);
    }

    /// <summary>
    /// Map iterators hold only the node pointer; the container argument is not stored.
    /// </summary>
    internal static unsafe std.map_string_floats_iterator* InitIterator(std.map_string_floats_iterator* a, std.map_string_floats_node._Node* _Pnode, std.map_string_floats_val* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Two iterators are equal exactly when they point at the same node.
    /// </summary>
    internal static unsafe bool IteratorEquals(std.map_string_floats_const_iterator* a, std.map_string_floats_const_iterator* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe bool IteratorNotEquals(std.map_string_floats_const_iterator* a, std.map_string_floats_const_iterator* _Right)
    {
        return (*(int*)a == *(int*)_Right) ? false : true;
    }

    internal static unsafe std.map_string_int_iterator* InitIterator(std.map_string_int_iterator* a, std.map_string_int_node._Node* _Pnode, std.map_string_int_val* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe bool IteratorEquals(std.map_string_int_const_iterator* a, std.map_string_int_const_iterator* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe bool IteratorNotEquals(std.map_string_int_const_iterator* a, std.map_string_int_const_iterator* _Right)
    {
        return (*(int*)a == *(int*)_Right) ? false : true;
    }

    internal static unsafe char* Allocate(std.allocator_wchar* a, uint _Count)
    {
        return AllocateWideChars(_Count, 0);
    }

    internal static unsafe uint MaxSize(std.allocator_wchar* a)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Frees the subtree under _Rootnode. Each pass erases the right subtree recursively, steps to
    /// the left child, destroys the pair and deletes the node, so only right links recurse and the
    /// left spine is walked by the loop. A node with a nonzero nil byte ends the walk, so passing
    /// the head of an empty tree does nothing.
    /// </summary>
    internal static unsafe void EraseTree(std.map_string_floats* a, std.map_string_floats_node._Node* _Rootnode)
    {
        std.map_string_floats_node._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 57) == 0)
        {
            do
            {
                EraseTree(a, (std.map_string_floats_node._Node*)(*(int*)((nint)next + 8)));
                // The left link is read before the node is deleted, so the loop never reads freed
                // memory to find its next node.
                next = (std.map_string_floats_node._Node*)(*(int*)next);
                std.pair_string_floats* _Val = (std.pair_string_floats*)((nint)_Rootnode + 12);
                DestroyPair((std.pair_string_floats_value*)_Val);
                delete(_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((nint)next + 57) == 0);
        }
    }

    internal static unsafe std.pair_string_floats* NodeValue(std.map_string_floats_node._Node* _Pnode)
    {
        return (std.pair_string_floats*)((nint)_Pnode + 12);
    }

    internal static unsafe std.oe* InitAllocator(std.oe* a, std.less_string _Parg)
    {
        return a;
    }

    /// <summary>
    /// Same traversal as the floats version, except that the key string is destroyed inline instead
    /// of through DestroyPair.
    /// </summary>
    internal static unsafe void EraseTree(std.map_string_int* a, std.map_string_int_node._Node* _Rootnode)
    {
        std.map_string_int_node._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 45) == 0)
        {
            do
            {
                EraseTree(a, (std.map_string_int_node._Node*)(*(int*)((nint)next + 8)));
                next = (std.map_string_int_node._Node*)(*(int*)next);
                std.pair_string_int* _Ptr = (std.pair_string_int*)((nint)_Rootnode + 12);
                std.pair_string_int* capacity = (std.pair_string_int*)((nint)_Ptr + 20);
                // The key string sits at node + 12, with its capacity at +20. A capacity of 16 or
                // more means a heap buffer to delete; afterwards capacity 15, size 0 and a zero
                // first byte restore the empty inline state before the node is freed.
                if (16u <= (uint)(*(int*)capacity))
                {
                    delete((void*)(*(int*)_Ptr));
                }
                *(int*)capacity = 15;
                *(int*)((nint)_Ptr + 16) = 0;
                *(sbyte*)_Ptr = 0;
                delete(_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((nint)next + 45) == 0);
        }
    }

    internal static unsafe std.pair_string_int* NodeValue(std.map_string_int_node._Node* _Pnode)
    {
        return (std.pair_string_int*)((nint)_Pnode + 12);
    }

    internal static unsafe std.og* InitAllocator(std.og* a, std.less_string _Parg)
    {
        return a;
    }

    internal static unsafe std.map_string_floats_const_iterator* InitIterator(std.map_string_floats_const_iterator* a, std.map_string_floats_node._Node* _Pnode, std.map_string_floats_val* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Advances through the unchecked-iterator Increment, which shares the single node-pointer
    /// layout, and returns a.
    /// </summary>
    internal static unsafe std.map_string_floats_const_iterator* Increment(std.map_string_floats_const_iterator* a)
    {
        Increment((std.map_string_floats_unchecked_iterator*)a);
        return a;
    }

    /// <summary>
    /// Returns the node pointer held by the iterator.
    /// </summary>
    internal static unsafe std.map_string_floats_node._Node* IteratorNode(std.map_string_floats_unchecked_iterator* a)
    {
        return (std.map_string_floats_node._Node*)(*(int*)a);
    }

    internal static unsafe std.map_string_int_const_iterator* InitIterator(std.map_string_int_const_iterator* a, std.map_string_int_node._Node* _Pnode, std.map_string_int_val* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.map_string_int_const_iterator* Increment(std.map_string_int_const_iterator* a)
    {
        Increment((std.map_string_int_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe std.map_string_int_node._Node* IteratorNode(std.map_string_int_unchecked_iterator* a)
    {
        return (std.map_string_int_node._Node*)(*(int*)a);
    }

    internal static unsafe std.map_string_floats_unchecked_iterator* InitIterator(std.map_string_floats_unchecked_iterator* a, std.map_string_floats_node._Node* _Pnode, std.map_string_floats_val* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.map_string_int_unchecked_iterator* InitIterator(std.map_string_int_unchecked_iterator* a, std.map_string_int_node._Node* _Pnode, std.map_string_int_val* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.pair_string_floats* ForwardArgument(std.pair_string_floats* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Reinterprets the pointer and forwards it to DestroyPair.
    /// </summary>
    internal static unsafe void DestroyElement(std.allocator_pair_string_floats* _Alval, std.pair_string_floats* _Pdest)
    {
        DestroyPair((std.pair_string_floats_value*)_Pdest);
    }

    internal static unsafe std.allocator_map_string_floats_node* CopyAllocator(std.allocator_map_string_floats_node* a, std.allocator_pair_string_floats* b)
    {
        return a;
    }

    internal static unsafe std.pair_string_int* ForwardArgument(std.pair_string_int* _Val)
    {
        return _Val;
    }
}
