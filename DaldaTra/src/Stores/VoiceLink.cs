/*
 * Mutable record pairing a GUID with a file name, a file location and a byte-array stamp, all set
 * by one constructor.
 */
using System;

namespace DaldaTra.Stores
{
    class VoiceLink
    {
        public Guid UID { get; set; }
        public string Filename { get; set; }
        public string FileLocation { get; set; }
        public byte[] TStamp { get; set; }

        public VoiceLink(Guid uid, string filename, string fileLocation, byte[] tstamp)
        {
            UID = uid;
            Filename = filename;
            FileLocation = fileLocation;
            // Keeps the caller's array reference rather than a copy, so later changes to that
            // array show here.
            TStamp = tstamp;
        }
    }
}
