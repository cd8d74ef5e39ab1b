// Stand-in for Managed DirectX 9: it keeps vertex data in memory and draws nothing.
using System;
using static Microsoft.DirectX.Direct3D.VertexFormats;

namespace Microsoft.DirectX
{
    public class GraphicsStream
    {
        internal Array Data;
        private int Position;

        public void Write(Array value)
        {
            Array.Copy(value, 0, Data, Position, value.Length);
            Position += value.Length;
        }
    }
}

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware }
    public enum CreateFlags { SoftwareVertexProcessing }
    public enum Pool { Managed }
    public enum Usage { WriteOnly }
    public enum LockFlags { None }

    public enum VertexFormats { Position = 1, Transformed = 2, Normal = 4, Diffuse = 8, Texture1 = 16 }

    public class PresentParameters
    {
        public bool Windowed;
    }

    public class Device
    {
        /// <summary>
        /// This stub ignores every argument, and its empty body creates no Direct3D device, unlike
        /// Managed DirectX, which builds one for the given window.
        /// </summary>
        public Device(int adapter, DeviceType type, System.Windows.Forms.Control frm, CreateFlags flags, PresentParameters pp)
        {
        }
    }

    public class VertexBuffer
    {
        private Array Data;

        public VertexBuffer(Type vertexType, int numVerts, Device dv, Usage usage, VertexFormats format, Pool pool)
        {
            Data = Array.CreateInstance(vertexType, numVerts);
        }

        public Array Lock(int offset, LockFlags flags)
        {
            return Data;
        }

        public GraphicsStream Lock(int offset, int size, LockFlags flags)
        {
            return new GraphicsStream { Data = Data };
        }

        /// <summary>
        /// Unlock does nothing in this stub, whereas Managed DirectX releases the lock taken by
        /// Lock.
        /// </summary>
        public void Unlock()
        {
        }
    }

    public class CustomVertex
    {
        public struct TransformedColored
        {
            public float X, Y, Z, Rhw;
            public int Color;
            public const VertexFormats Format = Transformed | Diffuse;
        }

        public struct PositionColored
        {
            public float X, Y, Z;
            public int Color;
            public const VertexFormats Format = Position | Diffuse;
        }

        public struct PositionNormal
        {
            public float X, Y, Z, Nx, Ny, Nz;
            public const VertexFormats Format = Position | Normal;
        }

        public struct PositionNormalTextured
        {
            public float X, Y, Z, Nx, Ny, Nz, Tu, Tv;
            public const VertexFormats Format = Position | Normal | Texture1;
        }
    }
}
