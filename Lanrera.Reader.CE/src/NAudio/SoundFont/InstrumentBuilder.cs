using System;
using System.IO;

namespace NAudio.SoundFont
{
    /// <summary>
    /// Handles reading and writing the Instrument structure, which is manually read and written in
    /// soundfont files
    /// </summary>
    class InstrumentBuilder : StructureBuilder<Instrument>
    {
        /// <summary>
        /// Holds the instrument from the latest Read; LoadZones fills this same instance, so it
        /// must be called after reading the instrument its zones belong to.
        /// </summary>
        private Instrument current;

        /// <summary>
        /// This read method is different from most of the other builders, because we
        /// can't simply read the Instrument structure and put a character array into
        /// a string containing the name with 20 characters of which some are null.
        /// We have to check at each step if we are still reading a word
        /// </summary>
        public override Instrument Read(BinaryReader br)
        {
            current = new Instrument();
            // The name field is always 20 bytes; the name ends at the first zero byte.
            for (int n = 0; n < 20; n++) // reads the name = char[20]
            {
                byte c = br.ReadByte();
                if (c != 0)
                {
                    current.Name += (char)c;
                }
                else
                {
                    // Skips the rest of the field so the bag index is read at byte 20. For
                    // example, a zero at n = 5 has consumed 6 bytes, and 14 more are skipped.
                    br.ReadBytes(19 - n);
                    break;
                }
            }
            current.InstrumentBagIndex = br.ReadUInt16();

            return current;
        }
        public override void Write(BinaryWriter bw, Instrument instrument)
        {
        }

        public override int Length
        {
            // 22 bytes per record: the 20-byte name plus the ushort bag index.
            get { return 20 + sizeof (ushort); }
        }

        /// <summary>
        /// Use this method instead of the main writer, because this is different.
        /// This method is used before writing an instrument and loads the ranges
        /// </summary>
        /// <param name="zones">Zones, taken from instrument bags (not modulators or generators)</param>
        public void LoadZones(Zone[] zones)
        {
            ModulatorBuilder modulatorBuilder = new ModulatorBuilder();
            GeneratorBuilder generatorBuilder = new GeneratorBuilder();

            // if something illegal is here (randomness is not a standard compliant generator and crashes every synth as far as I know)
            // we'll clean it up so we are safe
            foreach (Zone zone in zones)
            {
                foreach (Generator gen in zone.Generators)
                {
                    if (gen.GeneratorType == GeneratorEnum.Random)
                    {
                        Console.WriteLine("Illegal Generator found.. cleaning up");
                        // Only the generator type changes; its amount is left as it was.
                        gen.GeneratorType = GeneratorEnum.StartAddressOffset;
                    }
                }
            }

            foreach (Zone zone in zones)
            {
                if (zone.Name == "EOI") // end of list
                {
                    // this is almost always the last record, we do not have to handle it
                }
                else if (zone.Generators[zone.Generators.Length - 1].GeneratorType != GeneratorEnum.SampleID) // no sample exists -> use global zone
                {
                    LoadGeneratorsAndModulators(zone, ref current.GlobalZone, generatorBuilder, modulatorBuilder);
                }
                else
                {
                    var newList = new Zone();
                    LoadGeneratorsAndModulators(zone, ref newList, generatorBuilder, modulatorBuilder);
                    current.Zones.Add(newList);
                }
            }
        }

        public Instrument[] Instruments { get { return records.ToArray(); } }


    }
}
