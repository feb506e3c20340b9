/*
 * Calls Module1's exported string, vector and math routines directly on raw native memory that the
 * tests lay out by hand. Three helpers carry the string tests: C copies text into a
 * zero-terminated native buffer, NewString wraps that buffer in an initialised std::string, and
 * Text reads a string back by its begin pointer and size.
 */
using System;
using System.Text;
using Xunit;

namespace DORNEMEX.Tests
{
    /// <summary>
    /// The C++ library rules and the numeric helpers of Module1, on native memory from its own
    /// operator new.
    /// </summary>
    public unsafe class NativeTests
    {
        /// <summary>
        /// Encoding.ASCII turns any non-ASCII character into '?'; the appended \0 terminates the
        /// native copy and is counted in bytes.Length.
        /// </summary>
        private static sbyte* C(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
            var native = (sbyte*)Module1.@new((uint)bytes.Length);
            for (int i = 0; i < bytes.Length; i++) native[i] = (sbyte)bytes[i];
            return native;
        }

        private static std.@string* NewString(string text)
        {
            var s = Module1.InitString((std.@string*)Module1.@new(28));
            Module1.AssignString(s, C(text));
            return s;
        }

        private static string Text(std.@string* s)
        {
            std.string_const_iterator begin;
            Module1.StringBegin(s, &begin);
            // Reads exactly StringSize bytes from the begin pointer, so the result does not rest
            // on a terminator.
            return new string(begin._Ptr, 0, (int)Module1.StringSize(s), Encoding.ASCII);
        }

        [Fact]
        public void NativeMemoryLiesBelowTwoGigabytes()
        {
            var block = (long)Module1.@new(100);
            Assert.InRange(block, 1, int.MaxValue);
        }

        /// <summary>
        /// Up to 15 characters fit the inline buffer with _Myres at 15 or less; "short" stays
        /// there, while the 37-character text forces a heap buffer with _Myres above 15.
        /// </summary>
        [Theory]
        [InlineData("short")]
        [InlineData("a text longer than fifteen characters")]
        public void StringAssignKeepsTheTextInlineOrOnTheHeap(string text)
        {
            std.@string* s = NewString("x");
            Module1.AssignString(s, C(text));
            Assert.Equal(text, Text(s));
            Assert.Equal(text.Length > 15, s->_Get_data()._Myres > 15u);
            Assert.True(s->_Get_data()._Myres >= (uint)text.Length);
            Module1.TidyString(s);
            Assert.Equal("", Text(s));
        }

        [Fact]
        public void StringAssignFromItsOwnTextAndAppend()
        {
            std.@string* s = NewString("0123456789abcdefghij");
            // The source is s itself: offset 5, count 10 of "0123456789abcdefghij" gives
            // "56789abcde", so assignment must cope with an overlapping source.
            Module1.AssignString(s, s, 5u, 10u);
            Assert.Equal("56789abcde", Text(s));
            std.@string* tail = NewString("-and a tail that makes it long");
            // A count of uint.MaxValue takes all of tail from offset 0, growing the text to 40
            // characters before the '!'.
            Module1.Append(s, tail, 0u, uint.MaxValue);
            Module1.PushBackChar(s, (sbyte)'!');
            Assert.Equal("56789abcde-and a tail that makes it long!", Text(s));
        }

        /// <summary>
        /// The sign of FindString's result follows bytes first and then length: "abc" against "ab"
        /// is positive because the shared prefix ties and the left side is longer. The 21-character
        /// pair checks the same rule on heap-held strings.
        /// </summary>
        [Theory]
        [InlineData("abc", "abc", 0)]
        [InlineData("abc", "abd", -1)]
        [InlineData("abc", "ab", 1)]
        [InlineData("ab", "abc", -1)]
        [InlineData("a long text of twenty", "a long text of twentz", -1)]
        public void StringCompareOrdersByBytesThenLength(string left, string right, int sign)
        {
            std.@string* l = NewString(left);
            std.@string* r = NewString(right);
            Assert.Equal(sign, Math.Sign(Module1.FindString(l, r)));
            Assert.Equal(sign == 0, Module1.StringEquals(l, C(right)));
            Assert.Equal(sign < 0, Module1.StringLess(l, r));
        }

        [Fact]
        public void StringFindAndTokenCount()
        {
            std.@string* s = NewString("ATOM  CA  ALA CA END");
            // In "ATOM  CA  ALA CA END" the first CA starts at 6 and the next one from 7 at 14; a
            // miss returns uint.MaxValue, and a reverse search from uint.MaxValue finds 14.
            Assert.Equal(6u, Module1.Find(s, C("CA"), 0u, 2u));
            Assert.Equal(14u, Module1.Find(s, C("CA"), 7u, 2u));
            Assert.Equal(uint.MaxValue, Module1.Find(s, C("XYZ"), 0u, 3u));
            Assert.Equal(14u, Module1.ReverseFind(s, C("CA"), uint.MaxValue, 2u));
            // The 56-byte tokenizer holds two strings: the text at 0, moved in from s, and the
            // delimiter at 28. Splitting on single spaces gives seven fields, the two empty ones
            // between doubled spaces included.
            var tokenizer = (StringTokenizer*)Module1.@new(56);
            Module1.MoveConstructString((std.@string*)tokenizer, s);
            Module1.InitString((std.@string*)((byte*)tokenizer + 28));
            Module1.AssignString((std.@string*)((byte*)tokenizer + 28), C(" "));
            Assert.Equal(7, Module1.CountTokens(tokenizer));
        }

        [Fact]
        public void VectorPushBackGrowsAndCopiesItsOwnElement()
        {
            var v = Module1.InitVector((std.vector_int*)Module1.@new(16));
            for (int i = 0; i < 100; i++)
            {
                // _Myend - _Myfirst, the allocated slots, must reach at least 100.
                Module1.PushBack(v, &i);
                Assert.Equal((uint)(i + 1), Module1.IntVectorSize(v));
            }
            Assert.True(v->_Myend - v->_Myfirst >= 100);
            for (int i = 0; i < 20; i++)
            {
                // The pushed value refers into the vector's own storage, so it must be read before
                // any growth moves the buffer; all 20 copies must read 3, the value at index 3.
                Module1.PushBack(v, Module1.IntVectorAt(v, 3u));
            }
            Assert.Equal(120u, Module1.IntVectorSize(v));
            for (uint i = 0; i < 120; i++)
            {
                Assert.Equal(i < 100 ? (int)i : 3, *Module1.IntVectorAt(v, i));
            }
        }

        [Fact]
        public void VectorOfVectorsCopiesEachElement()
        {
            var inner = Module1.InitVector((std.vector_double*)Module1.@new(16));
            double value = 2.5;
            Module1.PushBack(inner, &value);
            var outer = Module1.InitVector((std.vector_vector_double*)Module1.@new(16));
            for (int i = 0; i < 10; i++)
            {
                // Each push copies inner, so element 10, pushed from outer's own element 0, owns a
                // separate buffer holding 2.5 instead of sharing inner's.
                Module1.PushBack(outer, inner);
            }
            Module1.PushBack(outer, Module1.At(outer, 0u));
            Assert.Equal(11u, Module1.Size(outer));
            Assert.NotEqual((long)Module1.At(inner, 0u), (long)Module1.At(Module1.At(outer, 10u), 0u));
            Assert.Equal(2.5, *Module1.At(Module1.At(outer, 10u), 0u));
        }

        [Fact]
        public void StringListMoveAssignEndsItsOwnStringsAndKeepsItselfOnSelfAssign()
        {
            var list = Module1.InitVector((std.vector_string*)Module1.@new(12));
            Module1.PushBack(list, NewString("kept"));
            Module1.MoveAssignVector(list, list);
            Assert.Equal(1u, Module1.Size(list));
            Assert.Equal("kept", Text(Module1.At(list, 0u)));
            var other = Module1.InitVector((std.vector_string*)Module1.@new(12));
            Module1.PushBack(other, NewString("moved"));
            std.@string* old = Module1.At(list, 0u);
            // Moving other in ends the old element, whose pointer was taken beforehand and now
            // reads size 0, and leaves other empty.
            Module1.MoveAssignVector(list, other);
            Assert.Equal(0u, Module1.StringSize(old));
            Assert.Equal("moved", Text(Module1.At(list, 0u)));
            Assert.Equal(0u, Module1.Size(other));
        }

        [Fact]
        public void QuaternionFromAngleAndFromMatrixAgree()
        {
            var q = (Quaternion*)Module1.@new(168);
            var back = (Quaternion*)Module1.@new(168);
            double* matrix = stackalloc double[16];
            double length = Math.Sqrt(14);
            // The axis (1, 2, 3) / √14 has unit length; a 70-degree turn taken to a matrix and
            // back must match the four doubles at offsets 8 to 32 to five places.
            Module1.QuaternionFromAxisAngle(q, 1 / length, 2 / length, 3 / length, 70.0);
            Module1.QuaternionToMatrix(q, matrix);
            Module1.QuaternionFromMatrix(back, matrix);
            for (int offset = 8; offset <= 32; offset += 8)
            {
                Assert.Equal(*(double*)((byte*)q + offset), *(double*)((byte*)back + offset), 5);
            }
            // The 180-degree turn about x is checked by magnitude only, since q and -q give the
            // same rotation and either may come back.
            Module1.QuaternionFromAxisAngle(q, 1, 0, 0, 180.0);
            Module1.QuaternionToMatrix(q, matrix);
            Module1.QuaternionFromMatrix(back, matrix);
            Assert.Equal(1.0, Math.Abs(*(double*)((byte*)back + 32)), 5);
            double* own = Module1.QuaternionGetMatrix(q);
            for (int i = 0; i < 16; i++) Assert.Equal(matrix[i], own[i], 9);
        }

        [Fact]
        public void VectorHelpers()
        {
            Vector3d a, b, c;
            Module1.Vector3dInit(&a, 1f, 2f, 3f);
            Module1.Vector3dInit(&b, 4f, 6f, 3f);
            // (1, 2, 3) to (4, 6, 3) differs by 3, 4 and 0, so the distance is 5; the cross
            // product (-12, 9, -2) is perpendicular to a, hence the zero dot product.
            Assert.Equal(5f, Module1.Vector3dDistance(&a, &b));
            Module1.Vector3dCross(&c, &a, &b);
            Assert.Equal(new[] { -12f, 9f, -2f }, new[] { ((float*)&c)[0], ((float*)&c)[1], ((float*)&c)[2] });
            Assert.Equal(0f, Module1.Vector3dDot(&c, &a));
            Module1.Vector3dNormalize(&b);
            Assert.Equal(1f, Module1.Vector3dLength(&b), 5);
            Module1.Vector3dInit(&c, 0f, 0f, 0f);
            Module1.Vector3dNormalize(&c);
            Assert.True(Module1.IsZero(&c));
            Vector4d p, q;
            Module1.Vector4dInit(&p);
            // A default Vector4d has 1 as its fourth component, and an index out of range, such as
            // 7, reads 0; (1, 2, 2, 4) has length √25 = 5.
            Assert.Equal(1f, Module1.Vector4dComponent(&p, 3u));
            Assert.Equal(0f, Module1.Vector4dComponent(&p, 7u));
            Module1.Vector4dInit(&q, 1f, 2f, 2f, 4f);
            Assert.Equal(5f, Module1.Vector4dLength(&q));
        }

        [Fact]
        public void MatrixHelpers()
        {
            var m = (Matrix2d*)Module1.@new(64);
            Module1.MatrixSetIdentity(m);
            Assert.True(Module1.MatrixHasUnitRows(m));
            // A rotation by π/2 about (0, 0, 2), an axis that is not of unit length, puts -1 at
            // element 1 and 1 at element 4.
            Module1.MatrixSetRotation(m, 0f, 0f, 2f, (float)(Math.PI / 2));
            Assert.Equal(-1f, *Module1.MatrixElement(m, 1), 5);
            Assert.Equal(1f, *Module1.MatrixElement(m, 4), 5);
            Module1.MatrixClear(m);
            Assert.False(Module1.MatrixHasUnitRows(m));
            Assert.Equal(1f, *Module1.MatrixElement(m, 15));
        }

        [Fact]
        public void MultiplyAndTranspose()
        {
            double* a = stackalloc double[] { 1, 2, 3, 4, 5, 6 };
            double* b = stackalloc double[] { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18 };
            double* c = stackalloc double[8];
            // a is 2×3 and b is 3×4, both row-major, giving a 2×4 c; its first entry is 1·7 + 2·11
            // + 3·15 = 74.
            Module1.MultiplyMatrices(a, b, c, 2, 3, 3, 4, 2, 4);
            Assert.Equal(new double[] { 74, 80, 86, 92, 173, 188, 203, 218 }, new Span<double>(c, 8).ToArray());
            double* t = stackalloc double[6];
            Module1.Transpose(a, t, 2, 3);
            Assert.Equal(new double[] { 1, 4, 2, 5, 3, 6 }, new Span<double>(t, 6).ToArray());
        }

        /// <summary>
        /// A negative exponent gives the reciprocal, 2^-2 = 0.25, and exponent 0 gives 1.
        /// </summary>
        [Theory]
        [InlineData(3f, 5, 243f)]
        [InlineData(2f, -2, 0.25f)]
        [InlineData(7f, 0, 1f)]
        public void PowIntSquaresAndMultiplies(float x, int y, float expected)
        {
            Assert.Equal(expected, Module1.PowInt(x, y));
        }

        [Fact]
        public void SortDistancesOrdersByDistance()
        {
            // Each 8-byte entry holds the distance as a float at byte 0 and its original index as
            // an int at byte 4; after sorting, each index must still match its distance and
            // distances must not decrease, the duplicate 3s included.
            float[] distances = { 5f, 1f, 9f, 3f, 3f, 7f, 0.5f, 8f };
            var list = (DistanceInfo*)Module1.@new((uint)(8 * distances.Length));
            for (int i = 0; i < distances.Length; i++)
            {
                *(float*)((byte*)list + 8 * i) = distances[i];
                *(int*)((byte*)list + 8 * i + 4) = i;
            }
            Module1.SortDistances(list, 0f, distances.Length - 1);
            for (int i = 0; i < distances.Length; i++)
            {
                int index = *(int*)((byte*)list + 8 * i + 4);
                Assert.Equal(distances[index], *(float*)((byte*)list + 8 * i));
                if (i > 0) Assert.True(*(float*)((byte*)list + 8 * (i - 1)) <= distances[index]);
            }
        }

        [Fact]
        public void SphereMeshLiesOnTheSphere()
        {
            // Centre (1, 2, 3), radius 6 and 18 give 9 × 19 × 2 = 342 indices, each equal to its
            // own position; each vertex lies at the centre plus 6 times its unit normal in x and
            // z, and the normals run from y = -1 first to y = +1 last.
            Module1.FillSphereMesh(1f, 2f, 3f, 6f, 18);
            Assert.Equal(9 * 19 * 2, Module1.sphereIndexCount);
            for (int i = 0; i < Module1.sphereIndexCount; i++)
            {
                Assert.Equal((uint)i, Module1.sphereIndices[i]);
                float* n = Module1.sphereNormals + 3 * i;
                float* v = Module1.sphereVertices + 3 * i;
                Assert.Equal(1.0, Math.Sqrt(n[0] * n[0] + n[1] * n[1] + n[2] * n[2]), 4);
                Assert.Equal(v[0], 1f + 6f * n[0], 4);
                Assert.Equal(v[2], 3f + 6f * n[2], 4);
            }
            Assert.Equal(-1f, Module1.sphereNormals[1], 4);
            Assert.Equal(1f, Module1.sphereNormals[3 * (Module1.sphereIndexCount - 1) + 1], 4);
        }
    }
}
