using System;
using System.Collections;
using System.Collections.Generic;

namespace ProtoSharp
{
	/// <summary>
	/// Provide the serialized binary reader funcitonality.
	/// </summary>
	public class ProtoReader : IEnumerable<ProtoFieldReader>
	{
		private byte[] _buffer;
		private int _start;
		private int _end;
		private int _bytesRead;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoReader"/> class.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		public ProtoReader(byte[] buffer)
			: this(buffer, 0, buffer == null ? 0 : buffer.Length)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtoReader"/> class.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="start">The start offset of the buffer where to start read.</param>
		/// <param name="length">The length of the buffer to read in bytes.</param>
		public ProtoReader(byte[] buffer, int start, int length)
		{
			// Rejects a range that falls outside the buffer; length 0 is allowed, and then
			// enumeration yields no fields.
			ProtoBufferRef.Check(buffer, start, length, 0);

			_buffer = buffer;
			_start = start;
			// _end is exclusive, so for start 4 and length 10 the fields occupy bytes 4 through
			// 13.
			_end = start + length;
		}

		/// <summary>
		/// Gets the address of the first reading byte.
		/// </summary>
		public byte[] Buffer
		{
			get { return _buffer; }
		}

		/// <summary>
		/// Gets the start offset of the buffer to read.
		/// </summary>
		public int StartOffset
		{
			get { return _start; }
		}

		/// <summary>
		/// Gets the end offset of the buffer to read.
		/// </summary>
		public int EndOffset
		{
			get { return _end; }
		}

		/// <summary>
		/// Gets the buffer size(in bytes).
		/// </summary>
		public int BufferSize
		{
			get { return _end - _start; }
		}

		/// <summary>
		/// Gets the bytes count of last reading.
		/// </summary>
		public int BytesRead
		{
			get { return _bytesRead; }
		}

		/// <summary>
		/// Return an enumerator that iterates through the fields.
		/// </summary>
		/// <returns>An enumerator that iterates through the fields.</returns>
		public IEnumerator<ProtoFieldReader> GetEnumerator()
		{
			int offset = _start;
			// _bytesRead is shared by the reader and reset whenever enumeration starts, so
			// concurrent or nested enumerations overwrite each other's count.
			_bytesRead = 0;

			while (offset < _end)
			{
				var field = new ProtoFieldReader(this, offset, _end - offset);
				// Counted before the yield, so BytesRead already includes the field the caller is
				// looking at.
				_bytesRead += field.Size;

				yield return field;

				// The next field starts directly after this one; a field whose Size overruns the
				// window leaves offset past _end.
				offset += field.Size;
			}

			// Reached only after the last field has been consumed, so the caller sees every
			// complete field before the truncation error.
			if (offset > _end)
			{
				throw new ProtoTruncatedMessageException("Read the position where is out of the buffer range");
			}
		}

		/// <summary>
		/// Return an enumerator that iterates through the fields.
		/// </summary>
		/// <returns>An enumerator that iterates through the fields.</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
