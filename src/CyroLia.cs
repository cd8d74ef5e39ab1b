/*
 * Creates a Managed DirectX hardware device for a form and vertex buffers for four fixed-function
 * vertex formats. The device comes first, since each buffer constructor needs it. Every fill
 * method takes the target buffer as a parameter instead of using its own VBuffer field, so callers
 * pass that field themselves. The transformed-colored class writes into a stream the caller has
 * already opened, while the others lock and unlock the buffer themselves.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Windows.Forms;

namespace CyroLia
{
    public class DeviceCreator
    {
        public Device     CDevice    = null;
        public DeviceCreator(Form frm,PresentParameters pp)
        {
            // Adapter 0 is the default display adapter, and software vertex processing runs vertex
            // work on the CPU while drawing uses the hardware device.
            CDevice = new Device(0,DeviceType.Hardware, frm,CreateFlags.SoftwareVertexProcessing, pp);
            
        }
    }

    public class VertexBufferTC
    {
        public  VertexBuffer    VBuffer = null;

        public VertexBufferTC(Device dv, int sizeOfBuffer, Pool pool)
        {
            // Passing a vertex type makes the size argument a vertex count rather than a byte
            // count, and WriteOnly means the buffer is filled but not read back.
            VBuffer = new VertexBuffer(typeof(CustomVertex.TransformedColored), sizeOfBuffer, dv, Usage.WriteOnly, CustomVertex.TransformedColored.Format, pool);

        }

        /// <summary>
        /// The caller must lock the buffer to get stm and unlock it afterwards, because Write only
        /// copies the array at the stream's current position and advances it.
        /// </summary>
        public void SetVertexBufferStreem(GraphicsStream stm, CustomVertex.TransformedColored[] verts)
        {
            stm.Write(verts);
        
        }
    
    }

    public class VertexBufferPC
    {
        public VertexBuffer VBuffer = null;

        public VertexBufferPC(Device dv, int sizeOfBuffer, Pool pool)
        {
            VBuffer = new VertexBuffer(typeof(CustomVertex.PositionColored), sizeOfBuffer, dv, Usage.WriteOnly, CustomVertex.PositionColored.Format, pool);

        }

        /// <summary>
        /// vb need not be this object's VBuffer, so any PositionColored buffer can be filled here.
        /// </summary>
        public void SetVertexBufferMat(VertexBuffer vb, CustomVertex.PositionColored[] verts)
        {
            // Locking at offset 0 maps the whole buffer, so the array has one element
            // per vertex. verts must not be longer than the buffer, or the copy throws before
            // Unlock and the buffer stays locked.
            CustomVertex.PositionColored[] vt = (CustomVertex.PositionColored[])vb.Lock(0, LockFlags.None);
            int iMax = verts.GetLength(0);

            for (int i = 0; i < iMax; i++)
            {
                vt[i] = verts[i];
            }
            // The device cannot draw from a buffer that is still locked.
            vb.Unlock();

        }

    }

    public class VertexBufferPN
    {
        public VertexBuffer VBuffer = null;

        public VertexBufferPN(Device dv, int sizeOfBuffer, Pool pool)
        {
            VBuffer = new VertexBuffer(typeof(CustomVertex.PositionNormal), sizeOfBuffer, dv, Usage.WriteOnly, CustomVertex.PositionNormal.Format, pool);

        }

        public void SetVertexBufferMat(VertexBuffer vb, CustomVertex.PositionNormal[] verts)
        {
            CustomVertex.PositionNormal[] vt = (CustomVertex.PositionNormal[])vb.Lock(0, LockFlags.None);
            // For example, a 36-vertex buffer and a 24-element array fill slots 0 to 23, and slots
            // 24 to 35 keep their earlier contents.
            int iMax = verts.GetLength(0);

            for (int i = 0; i < iMax; i++)
            {
                vt[i] = verts[i];
            }
            vb.Unlock();

        }
    }

    public class VertexBufferPNT
    {
        public VertexBuffer VBuffer = null;

        public VertexBufferPNT(Device dv, int sizeOfBuffer, Pool pool)
        {
            VBuffer = new VertexBuffer(typeof(CustomVertex.PositionNormalTextured), sizeOfBuffer, dv, Usage.WriteOnly, CustomVertex.PositionNormalTextured.Format, pool);

        }

        public void SetVertexBufferMat(VertexBuffer vb, CustomVertex.PositionNormalTextured[] verts)
        {
            // This is the same lock, copy and unlock pattern as the other vertex classes, with
            // texture coordinates carried in each element.
            CustomVertex.PositionNormalTextured[] vt = (CustomVertex.PositionNormalTextured[])vb.Lock(0, LockFlags.None);
            int iMax = verts.GetLength(0);

            for (int i = 0; i < iMax; i++)
            {
                vt[i] = verts[i];
            }
            vb.Unlock();

        }
    }

}
