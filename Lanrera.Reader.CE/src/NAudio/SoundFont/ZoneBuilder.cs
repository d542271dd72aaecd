/*
 * Builds Zone objects in two steps and writes their contents back out as raw bytes. Read creates
 * an empty Zone and holds it in currentZone until Load attaches its modulators and generators and
 * clears it, so each Read must be followed by Load. Write marshals each modulator, then each
 * generator, into unmanaged memory and copies those bytes to the writer.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using NAudio.SoundFont;

namespace NAudio.SoundFont
{
    internal class ZoneBuilder : StructureBuilder<Zone>
    {
        Zone currentZone;

        public override Zone Read(BinaryReader br)
        {
            Debug.Assert(currentZone == null, "Incomplete Zone");
            currentZone = new Zone();
            return this.currentZone;
        }

        public override void Write(BinaryWriter bw, Zone zone)
        {
            if (currentZone != null)
                Debug.Assert(zone == currentZone,"Zone closed differently to created");

            foreach (Modulator modulator in zone.modulators)
            {
                // The buffer takes the marshalled size of the struct, and the unmanaged block is
                // freed as soon as its bytes are copied out.
                byte[] buff = new byte[Marshal.SizeOf(modulator)];
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(buff.Length);
                System.Runtime.InteropServices.Marshal.StructureToPtr(modulator, ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, buff, 0, buff.Length);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
                bw.Write(buff);
            }

            foreach (Generator generator in zone.generators)
            {
                byte[] buff = new byte[Marshal.SizeOf(generator)];
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(buff.Length);
                System.Runtime.InteropServices.Marshal.StructureToPtr(generator, ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, buff, 0, buff.Length);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
                bw.Write(buff);
            }
        }

        public void Load(Modulator[] modulators, Generator[] generators)
        {
            currentZone.modulators = modulators;
            currentZone.generators = generators;
            // Clearing marks the zone complete, letting the next Read start a new one.
            currentZone = null;
        }

        public Zone[] Zones { get { return this.items.ToArray(); }}

        /// <summary>
        /// Reports four bytes per stored item, so three items give 12.
        /// </summary>
        public override int Length { get { return this.items.Count * 4; } }
    }
}
