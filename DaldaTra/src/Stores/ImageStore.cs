/*
 * Holds one image record in two shapes: ImageStore keeps the snapshot as raw bytes, and
 * ImageStoreItem, visible only inside its assembly, keeps the snapshot as a string. Both take an
 * identifier, a title, a snapshot and a byte-array timestamp in the constructor and expose each
 * through a get/set property that does no checking.
 */
using System;

namespace DaldaTra.Stores
{
    public class ImageStore
    {
        private Guid uid_;
        private string title_;
        /// <summary>
        /// Stores the caller's array reference, not a copy, so later changes to that array show
        /// through Snap.
        /// </summary>
        private byte[] snap_;

        //SnapID查询使用
        private byte[] tstamp_;

        public Guid UID
        {
            get { return this.uid_; }
            set { this.uid_ = value; }
        }

        public string Title
        {
            get { return this.title_; }
            set { this.title_ = value; }
        }

        public byte[] Snap
        {
            get { return this.snap_; }
            set { this.snap_ = value; }
        }

        public byte[] TStamp
        {
            get { return this.tstamp_; }
            set { this.tstamp_ = value; }
        }

        public ImageStore(Guid uid, string title, byte[] snap, byte[] tstamp)
        {
            this.uid_ = uid;
            this.title_ = title;
            this.snap_ = snap;
            this.tstamp_ = tstamp;
        }
    }

    internal class ImageStoreItem
    {
        private Guid uid_;
        private string title_;
        /// <summary>
        /// Text form of the snapshot; nothing in this class converts between it and ImageStore's
        /// byte array.
        /// </summary>
        private string snap_;
        private byte[] tstamp_;

        public Guid UID { get { return this.uid_; } set { this.uid_ = value; } }

        public string Title { set { this.title_ = value; } get { return this.title_; } }

        public string Snap { set { this.snap_ = value; } get { return this.snap_; } }

        public byte[] TStamp { get { return this.tstamp_; } set { this.tstamp_ = value; } }

        public ImageStoreItem(Guid uid, string title, string snap, byte[] tstamp)
        {
            this.uid_ = uid;
            this.title_ = title;
            this.snap_ = snap;
            this.tstamp_ = tstamp;
        }
    }//internal class ImageStoreItem
}   //namespace DaldaTra.Stores
