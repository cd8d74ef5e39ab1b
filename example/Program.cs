/*
 * Builds a Direct3D device through DeviceCreator, then fills one buffer of each of the four vertex
 * wrappers (TC, PC, PN, PNT) and prints what each buffer holds. The TC wrapper is written through
 * a GraphicsStream that the caller locks and unlocks around SetVertexBufferStreem, while the other
 * three wrappers get the VertexBuffer itself through SetVertexBufferMat. Print reads every buffer
 * back via the Array-returning Lock overload.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyroLia;
using Microsoft.DirectX.Direct3D;
using static Microsoft.DirectX.Direct3D.CustomVertex;

namespace CyroLiaExample
{
    class Program
    {
        static void Main()
        {
            Device dv = new DeviceCreator(new Form(), new PresentParameters { Windowed = true }).CDevice;

            // The buffer has room for three vertices but only two are written, so the third line
            // Print shows for TC is whatever the buffer already held there.
            VertexBufferTC tc = new VertexBufferTC(dv, 3, Pool.Managed);
            tc.SetVertexBufferStreem(tc.VBuffer.Lock(0, 0, LockFlags.None), new[] { new TransformedColored { X = 10, Rhw = 1 }, new TransformedColored { Y = 10, Color = 255 } });
            tc.VBuffer.Unlock();
            Print("TC", tc.VBuffer);

            VertexBufferPC pc = new VertexBufferPC(dv, 2, Pool.Managed);
            pc.SetVertexBufferMat(pc.VBuffer, new[] { new PositionColored { X = 1 }, new PositionColored { Color = 255 } });
            Print("PC", pc.VBuffer);

            VertexBufferPN pn = new VertexBufferPN(dv, 2, Pool.Managed);
            pn.SetVertexBufferMat(pn.VBuffer, new[] { new PositionNormal { X = 1 }, new PositionNormal { Nz = 1 } });
            Print("PN", pn.VBuffer);

            VertexBufferPNT pnt = new VertexBufferPNT(dv, 2, Pool.Managed);
            pnt.SetVertexBufferMat(pnt.VBuffer, new[] { new PositionNormalTextured { X = 1 }, new PositionNormalTextured { Tv = 1 } });
            Print("PNT", pnt.VBuffer);
        }

        static void Print(string name, VertexBuffer vb)
        {
            foreach (object v in vb.Lock(0, LockFlags.None))
            {
                // Each element is boxed, and its public instance fields are listed as name=value;
                // the const Format field is dropped because reflection reports constants as static
                // fields.
                Console.WriteLine(name + ": " + string.Join(" ", v.GetType().GetFields().Where(f => !f.IsStatic).Select(f => f.Name + "=" + f.GetValue(v))));
            }
            vb.Unlock();
        }
    }
}
