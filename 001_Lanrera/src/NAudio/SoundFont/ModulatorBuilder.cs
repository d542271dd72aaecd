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
            // Four ushorts are read in record order. The enum casts do no checking, so unknown
            // values are kept as plain numbers.
            o.SourceModulatorOperatorUshort = br.ReadUInt16();
            o.DestinationGeneratorOperatorUshort = br.ReadUInt16();
            o.SourceModulatorDestinationGenerator = (GeneratorEnum) br.ReadUInt16();
            o.SourceModulatorTransform = (TransformEnum) br.ReadUInt16();
            return o;
        }

        public override void Write(BinaryWriter bw, Modulator o)
        {
            // Writes in the same order Read uses, so a record written here reads back identically.
            bw.Write(o.SourceModulatorOperatorUshort);
            bw.Write(o.DestinationGeneratorOperatorUshort);
            bw.Write((ushort) o.SourceModulatorDestinationGenerator);
            bw.Write((ushort) o.SourceModulatorTransform);
        }

        public override int Length { get { return sizeof(ushort) * 5; } }

        public Modulator[] Modulators { get { return records.ToArray(); } }


        

    }
}
