/*
 * Pairs a codec-creating delegate with the file extensions it serves. The constructor rejects null
 * arguments and stores a read-only copy of the extensions, and the static constructor validates
 * the license once before the type is first used.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace CSCore.Codecs
{
    [LicenseProviderAttribute(typeof(CSCoreLicenseProvider))]
    public class CodecFactoryEntry
    {
        public GetCodecAction GetCodecAction { get; private set; }
        public ReadOnlyCollection<string> FileExtensions { get; private set; }

        public CodecFactoryEntry(GetCodecAction getCodecAction, params string[] fileExtensions)
        {
            if (getCodecAction == null)
                throw new ArgumentNullException("getWaveSource");
            if (fileExtensions == null)
                throw new ArgumentNullException("fileExtensions");

            // Copying through ToList means later edits to the caller's array do not change
            // FileExtensions. An empty array is accepted and gives an empty collection.
            this.FileExtensions = new ReadOnlyCollection<string>(fileExtensions.ToList());
            this.GetCodecAction = getCodecAction;
        }

        static CodecFactoryEntry()
        {
            LicenseManager.Validate(typeof(CodecFactoryEntry));
        }
    }
}
