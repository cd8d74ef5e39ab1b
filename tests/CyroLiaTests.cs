/*
 * xUnit tests check that DeviceCreator yields a device and that each vertex wrapper stores exactly
 * the array it is given, by reading the buffer back as a typed array. xUnit makes a new class
 * instance for each test, so every test gets its own device from the field initializer.
 */
using System;
using System.Windows.Forms;
using CyroLia;
using Microsoft.DirectX.Direct3D;
using static Microsoft.DirectX.Direct3D.CustomVertex;
using Xunit;

namespace CyroLiaTests
{
    public class CyroLiaTests
    {
        /// <summary>
        /// Default PresentParameters leave Windowed false, unlike the example, which asks for a
        /// windowed device.
        /// </summary>
        Device Dv = new DeviceCreator(new Form(), new PresentParameters()).CDevice;

        [Fact]
        public void DeviceCreatorCreatesDevice()
        {
            Assert.NotNull(Dv);
        }

        [Fact]
        public void TransformedColoredIsStreamed()
        {
            VertexBufferTC b = new VertexBufferTC(Dv, 2, Pool.Managed);
            TransformedColored[] v = new TransformedColored[2];
            // A nonzero field in the last element makes the comparison fail if the wrapper skips
            // that element or writes it at the wrong index.
            v[1].Rhw = 1;
            b.SetVertexBufferStreem(b.VBuffer.Lock(0, 0, LockFlags.None), v);
            // The unlock follows the write, in the same order the example uses for the stream
            // path.
            b.VBuffer.Unlock();
            // The literal 0 converts to LockFlags, so this picks the Array-returning Lock
            // overload, and Assert.Equal compares the two arrays element by element.
            Assert.Equal(v, (TransformedColored[])b.VBuffer.Lock(0, 0));
        }

        [Fact]
        public void PositionColoredIsCopied()
        {
            VertexBufferPC b = new VertexBufferPC(Dv, 2, Pool.Managed);
            PositionColored[] v = new PositionColored[2];
            v[1].Color = 1;
            b.SetVertexBufferMat(b.VBuffer, v);
            Assert.Equal(v, (PositionColored[])b.VBuffer.Lock(0, 0));
        }

        [Fact]
        public void PositionNormalIsCopied()
        {
            VertexBufferPN b = new VertexBufferPN(Dv, 2, Pool.Managed);
            PositionNormal[] v = new PositionNormal[2];
            v[1].Nz = 1;
            b.SetVertexBufferMat(b.VBuffer, v);
            Assert.Equal(v, (PositionNormal[])b.VBuffer.Lock(0, 0));
        }

        [Fact]
        public void PositionNormalTexturedIsCopied()
        {
            VertexBufferPNT b = new VertexBufferPNT(Dv, 2, Pool.Managed);
            PositionNormalTextured[] v = new PositionNormalTextured[2];
            v[1].Tv = 1;
            b.SetVertexBufferMat(b.VBuffer, v);
            Assert.Equal(v, (PositionNormalTextured[])b.VBuffer.Lock(0, 0));
        }

        [Fact]
        public void MatThrowsWhenVertsOutgrowBuffer()
        {
            VertexBufferPC b = new VertexBufferPC(Dv, 1, Pool.Managed);
            // With room for one vertex and two supplied, the test requires SetVertexBufferMat to
            // throw IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => b.SetVertexBufferMat(b.VBuffer, new PositionColored[2]));
        }
    }
}
