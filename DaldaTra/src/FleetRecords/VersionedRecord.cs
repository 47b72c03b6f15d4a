/*
 * Holds one record's Guid, two group strings and a byte-array stamp, with plain accessors marked
 * NoInlining so the JIT never inlines them.
 */
using System;
using System.Runtime.CompilerServices;

namespace FleetRecords
{
	internal class VersionedRecord
	{
		private Guid uid;

		private string groupId;

		private string groupTitle;

		private byte[] timeStamp;

		public Guid UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return uid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uid = value;
			}
		}

		/// <summary>
		/// ReadLabel returns the group id field and WriteLabel replaces it; ReadKey and WriteKey do
		/// the same for the group title.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string ReadLabel()
		{
			return groupId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void WriteLabel(string e)
		{
			groupId = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string ReadKey()
		{
			return groupTitle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void WriteKey(string e)
		{
			groupTitle = e;
		}

		/// <summary>
		/// The array is stored and returned by reference, so a caller's changes to it show up in
		/// the record.
		/// </summary>
		public byte[] TStamp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return timeStamp;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				timeStamp = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VersionedRecord(Guid uid, string groupID, string groupTitle, byte[] tStamp)
		{
			UID = uid;
			groupId = groupID;
			this.groupTitle = groupTitle;
			timeStamp = tStamp;
		}
	}
}
