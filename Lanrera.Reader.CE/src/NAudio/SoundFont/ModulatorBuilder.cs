using System.IO;

namespace NAudio.SoundFont
{
    /// <summary>
    /// Handles reading and writing Modulator structures from soundfont files
    /// </summary>
    class ModulatorBuilder : StructureBuilder<Modulator>
    {
        public override Modulator Read(BinaryReader br)
        {
            Modulator o = new Modulator();
            // Five fields are read in record order; the signed amount is read but not kept. The enum casts do no checking, so unknown
            // values are kept as plain numbers.
            o.SourceModulatorOperatorUshort = br.ReadUInt16();
            o.DestinationGeneratorOperatorUshort = br.ReadUInt16();
            br.ReadInt16();
            o.SourceModulatorDestinationGenerator = (GeneratorEnum) br.ReadUInt16();
            o.SourceModulatorTransform = (TransformEnum) br.ReadUInt16();
            return o;
        }

        public override void Write(BinaryWriter bw, Modulator o)
        {
            // Writes in the same order Read uses; the amount is not kept, so zero takes its place.
            bw.Write(o.SourceModulatorOperatorUshort);
            bw.Write(o.DestinationGeneratorOperatorUshort);
            bw.Write((short) 0);
            bw.Write((ushort) o.SourceModulatorDestinationGenerator);
            bw.Write((ushort) o.SourceModulatorTransform);
        }

        public override int Length { get { return sizeof(ushort) * 5; } }

        public Modulator[] Modulators { get { return records.ToArray(); } }


        

    }
}
