using System;

namespace ProtoSharp
{
	/// <summary>
	/// Represents a reference of buffer.
	/// </summary>
	public class ProtoBufferRef
	{
		private byte[] _buffer;
		private int _start;
		private int _length;

		/// <summary>
		/// Checks the parameters for reading.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="start">The first relative position to be read in the buffer.</param>
		/// <param name="length">The maximum number of bytes to read from the buffer.</param>
		/// <param name="expectedLength">The expected value for readable bytes.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="start" /> is less than zero or greater than the length of <paramref name="buffer" />, or <paramref name="start" /> + <paramref name="length" /> is greater than the length of <paramref name="buffer" /> .
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="buffer" /> is <c>Null</c>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="length" /> is less than <paramref name="expectedLength" />.
		/// </exception>
		public static void Check(byte[] buffer, int start, int length, int expectedLength = 1)
		{
			// The buffer must be non-null. length must be at least expectedLength, and the range
			// [start, start + length) must fit inside buffer.
			if (buffer == null)
			{
				throw new ArgumentNullException(nameof(buffer));
			}
			// This test runs before the range tests, so a short length raises ArgumentException
			// even when start is out of range too.
			if (length < expectedLength)
			{
				throw new ArgumentException($"Length {length} is less than expected {expectedLength}", nameof(length));
			}

			if (start < 0 || start > buffer.Length)
			{
				throw new ArgumentOutOfRangeException(nameof(start));
			}

			if (length < 0 || start + length > buffer.Length)
			{
				throw new ArgumentOutOfRangeException(nameof(length));
			}
		}

		/// <summary>
		/// A null buffer maps to length 0 here so the null reaches Check and raises
		/// ArgumentNullException, not a NullReferenceException.
		/// </summary>
		public ProtoBufferRef(byte[] buffer) : this(buffer, 0, buffer == null ? 0 : buffer.Length)
		{
		}

		public ProtoBufferRef(byte[] buffer, int start, int length)
		{
			// An expectedLength of 0 allows an empty reference.
			Check(buffer, start, length, 0);
			_buffer = buffer;
			_start = start;
			_length = length;
		}

		/// <summary>
		/// Gets the buffer.
		/// </summary>
		public byte[] Buffer
		{
			get
			{
				return _buffer;
			}
		}

		/// <summary>
		/// Gets the first relative position to be read in the buffer.
		/// </summary>
		public int Start
		{
			get
			{
				return _start;
			}
		}

		/// <summary>
		/// Gets the number of bytes to read.
		/// </summary>
		public int Length
		{
			get
			{
				return _length;
			}
		}
	}
}
