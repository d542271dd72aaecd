/*
 * Parses one Vorbis mapping from a setup packet. The static Init reads a 16-bit type, builds the
 * matching subclass (only type 0 exists) and then calls its Init to read the rest of the packet.
 * Mapping0 fills CouplingSteps, Submaps and, when several submaps are coded, ChannelSubmap. Floor
 * and residue indices are looked up in the decoder's Floors and Residues arrays, so those must
 * already be populated. Any out-of-range index or nonzero reserved field throws
 * InvalidDataException.
 */
using System.IO;

namespace NVorbis
{
    abstract class VorbisMapping
    {
        private VorbisStreamDecoder _vorbis;

        internal Submap[] Submaps;

        /// <summary>
        /// Left null when the packet codes a single submap; otherwise entry j is the submap for
        /// channel j.
        /// </summary>
        internal Submap[] ChannelSubmap;

        internal CouplingStep[] CouplingSteps;

        protected abstract void Init(DataPacket packet);

        internal static VorbisMapping Init(VorbisStreamDecoder vorbis, DataPacket packet)
        {
            VorbisMapping mapping;

            // Only type 0 is accepted; any other value throws before any further bits are read.
            var type = (int)packet.ReadBits(16);
            switch (type)
            {
                case 0:
                    mapping = new Mapping0(vorbis);
                    break;

                default:
                    throw new InvalidDataException();
            }

            mapping.Init(packet);

            return mapping;
        }

        protected VorbisMapping(VorbisStreamDecoder vorbis)
        {
            _vorbis = vorbis;
        }

        class Mapping0 : VorbisMapping
        {
            internal Mapping0(VorbisStreamDecoder vorbis)
                : base(vorbis)
            {
            }

            protected override void Init(DataPacket packet)
            {
                // A flag bit chooses between 4 explicit bits plus one (1 to 16 submaps) and the
                // default of 1.
                var submaps = packet.ReadBit() ? (int)packet.ReadBits(4) + 1 : 1;

                // Same pattern with 8 bits: 1 to 256 coupling steps when flagged, none otherwise.
                var couplingSteps = packet.ReadBit() ? (int)packet.ReadBits(8) + 1 : 0;
                CouplingSteps = new CouplingStep[couplingSteps];
                var channels = _vorbis.Channels;
                // The result sets the bit width of each magnitude and angle channel index read
                // below.
                var ilog = Utils.ilog(channels - 1);
                for (int j = 0; j < couplingSteps; j++)
                {
                    var magnitude = (int)packet.ReadBits(ilog);
                    var angle = (int)packet.ReadBits(ilog);
                    CouplingSteps[j] = new CouplingStep { Magnitude = magnitude, Angle = angle };
                }

                // Two reserved bits must be zero.
                if (packet.ReadBits(2) != 0)
                    throw new InvalidDataException();

                int[] channelMux = null;
                // The per-channel submap numbers are only present in the stream when there is more
                // than one submap.
                if (submaps > 1)
                {
                    channelMux = new int[channels];
                    for (int j = 0; j < channels; j++)
                    {
                        var m = (int)packet.ReadBits(4);
                        if (m >= submaps)
                            throw new InvalidDataException();

                        channelMux[j] = m;
                    }
                }

                Submaps = new Submap[submaps];
                for (int i = 0; i < submaps; ++i)
                {
                    // This 8-bit field is read and discarded so the floor and residue numbers that
                    // follow are read from the correct bit position.
                    _ = (int)packet.ReadBits(8);

                    var floor = (int)packet.ReadBits(8);
                    if (floor >= _vorbis.Floors.Length)
                        throw new InvalidDataException();

                    var residue = (int)packet.ReadBits(8);
                    if (residue >= _vorbis.Residues.Length)
                        throw new InvalidDataException();

                    Submaps[i] = new Submap
                    {
                        Floor = _vorbis.Floors[floor],
                        Residue = _vorbis.Residues[residue]
                    };
                }

                // Resolves each channel's submap number to the Submap object built above.
                if (channelMux != null)
                {
                    ChannelSubmap = new Submap[channels];
                    for (int j = 0; j < channels; j++)
                    {
                        ChannelSubmap[j] = Submaps[channelMux[j]];
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the floor and residue configurations used by the channels assigned to this submap.
        /// </summary>
        internal class Submap
        {
            internal VorbisFloor Floor;
            internal VorbisResidue Residue;
        }

        /// <summary>
        /// Holds two channel indices, read from the packet, that are used as a magnitude and angle
        /// pair.
        /// </summary>
        internal class CouplingStep
        {
            internal int Magnitude;
            internal int Angle;
        }
    }
}
