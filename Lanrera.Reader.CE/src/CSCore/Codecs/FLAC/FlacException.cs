/*
 * Exception for FLAC decoding errors that records which FlacLayer failed. The layer is written
 * into serialization data under the key "Layer" after the base exception's data.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CSCore.Codecs.FLAC
{
	[Serializable]
	public class FlacException : Exception
	{
		private FlacLayer _layer;

		public FlacLayer Layer
		{
			get
			{
				return this._layer;
			}
			private set
			{
				this._layer = value;
			}
		}

		public FlacException(string message, FlacLayer layer) : base(message)
		{
			this.Layer = layer;
		}

		/// <summary>
		/// Reuses the inner exception's message. A null innerException makes the base call throw
		/// NullReferenceException before Layer is set.
		/// </summary>
		public FlacException(Exception innerException, FlacLayer layer) : base(innerException.Message, innerException)
		{
			this.Layer = layer;
		}

		protected FlacException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// A null info is rejected with ArgumentNullException before the base class writes any
		/// data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			base.GetObjectData(info, context);
			info.AddValue("Layer", this.Layer);
		}
	}
}
