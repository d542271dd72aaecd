/*
 * Builds trace event records in memory the caller supplies. Each record has a 48-byte header
 * holding a message Guid and an optional 16-bit message number, then one 16-byte descriptor per
 * field, then the packed field data. A caller first calls InitializeTraceBuffer with the field
 * count to get the first descriptor pointer and the starting data offset. It then calls one
 * InitializeTraceField overload per field, passing each returned descriptor pointer and the same
 * ref offset into the next call. The typed overloads reduce their value to raw bytes and go
 * through the byte-copy overload, and no method checks that the buffer is large enough for the
 * header, descriptors and data.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Speech.Internal
{
	[Guid("748004CA-4959-409a-887C-6546438CF48E")]
	[LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	internal partial class TraceProvider
	{
		internal UnsafeNativeMethods.WMIDPREQUEST etwCallback;

		private bool enabled;

		private ulong traceHandle;

		private ulong registrationHandle;

		private byte level;

		private uint flags;

		private bool useSequenceNumbers;

		private Guid controlGuid;

		private string applicationName;

		private oX4OmiEc4Ad0RBTc4d2 traceWriter;

		private RIVtFEE4o0u0qf76Ck1 registration;

		private kqbthxEFwL72tt2jycO callbackHolder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TraceProvider(string applicationName, Guid controlGuid, bool useSequenceNumbers)
		{
		}

		internal int Flags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
		}

		internal byte Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
		}

		internal bool IsEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		internal string ApplicationName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MakeStringArg(object arg)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long MakeTimeStampArg(object arg)
		{
			return 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBufferSize(int numberOfFields, int totalParameterSize)
		{
			return 0;
		}

		/// <summary>
		/// Writes only the header: the 16-byte Guid at offset 0 and, when messageNumber is not 0,
		/// its low 16 bits at offset 16, so 70000 is stored as 4464. When messageNumber is 0, those
		/// two bytes keep whatever the buffer already held, and this overload sets up no descriptor
		/// area or data offset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void InitializeTraceBuffer(void* buffer, Guid messageGuid, int messageNumber)
		{
			*(Guid*)buffer = messageGuid;
			if (messageNumber != 0)
			{
				*(short*)((byte*)buffer + 16 / sizeof(byte)) = (short)messageNumber;
			}
		}

		/// <summary>
		/// Writes the same header as the shorter overload and returns a pointer to the first
		/// 16-byte descriptor, just past the header, which the first InitializeTraceField call
		/// takes as its field argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceBuffer(void* buffer, Guid messageGuid, int messageNumber, int numberOfFields, ref int dataBufferOffset)
		{
			*(Guid*)buffer = messageGuid;
			if (messageNumber != 0)
			{
				*(short*)((byte*)buffer + 16 / sizeof(byte)) = (short)messageNumber;
			}
			void* ptr = (void*)((byte*)buffer + 48 / sizeof(byte));
			// The data offset counts from the start of the buffer and is set past the 48-byte
			// header and 16 bytes per field, so 3 fields give an offset of 96.
			dataBufferOffset = 48 + numberOfFields * 16;
			return ptr;
		}

		/// <summary>
		/// Fills one descriptor and copies the chars into the data area: bytes 0-7 of the
		/// descriptor hold the absolute address of the data, bytes 8-11 its offset from the buffer
		/// start, and bytes 12-15 its size. The returned pointer is the next descriptor, so
		/// successive calls walk the descriptor table while dataBufferOffset walks the data area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, char* charBuffer, int length, void* buffer, ref int dataBufferOffset)
		{
			*(long*)field = (long)((byte*)buffer + dataBufferOffset / sizeof(byte));
			*(int*)((byte*)field + 8 / sizeof(byte)) = dataBufferOffset;
			void* ptr = (void*)((byte*)buffer + dataBufferOffset / sizeof(byte));
			// The size reserves one 16-bit unit beyond the chars, so 5 chars give 12 bytes and
			// move the offset by 12, while the loop below copies only 10 of those bytes.
			int num = (length + 1) * 2;
			// Copies from the last char down to index 0 and uses up length as it goes, which is
			// why the size is computed before the loop.
			while (length-- > 0)
			{
				*(short*)((byte*)ptr + ((long)length) * 2) = (short)charBuffer[length];
			}
			// Data is packed with no padding, so the next field's data starts right after the
			// bytes reserved here.
			dataBufferOffset += num;
			*(int*)((byte*)field + 12 / sizeof(byte)) = num;
			return (void*)((byte*)field + 16 / sizeof(byte));
		}

		/// <summary>
		/// The bytes are copied as they are, so the data takes its raw size: a 4-byte int takes 4
		/// bytes and keeps its value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, byte* byteBuffer, int length, void* buffer, ref int dataBufferOffset)
		{
			*(long*)field = (long)((byte*)buffer + dataBufferOffset / sizeof(byte));
			*(int*)((byte*)field + 8 / sizeof(byte)) = dataBufferOffset;
			void* ptr = (void*)((byte*)buffer + dataBufferOffset / sizeof(byte));
			// Follows the same descriptor layout as the char overload with size equal to length. A
			// length of 0 leaves the offset unchanged and writes a zero-size descriptor that
			// points at the current offset.
			int num = length;
			while (length-- > 0)
			{
				*((byte*)ptr + length) = byteBuffer[length];
			}
			// With 3 fields the data starts at 96, so a byte field followed by an int field lands
			// at 96 and 97, with no alignment.
			dataBufferOffset += num;
			*(int*)((byte*)field + 12 / sizeof(byte)) = num;
			return (void*)((byte*)field + 16 / sizeof(byte));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, char value, void* buffer, ref int dataBufferOffset)
		{
			// The char goes in as its 2 raw bytes, one 16-bit unit.
			return InitializeTraceField(field, (byte*)(&value), 2, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, byte value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 1, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, short value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 2, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, ushort value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 2, buffer, ref dataBufferOffset);
		}

		/// <summary>
		/// Each value overload copies from the address of its own parameter, which lives only for
		/// this call. The bytes are copied into the buffer before the call returns, so the
		/// descriptor points into the buffer and never at the parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, int value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 4, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, uint value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 4, buffer, ref dataBufferOffset);
		}

		/// <summary>
		/// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so this field's size and
		/// every later data offset differ between the two.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, IntPtr value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), IntPtr.Size, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, long value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 8, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, ulong value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 8, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, double value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 8, buffer, ref dataBufferOffset);
		}

		/// <summary>
		/// Copies the Guid's 16 bytes in memory order, the same form InitializeTraceBuffer uses for
		/// the message Guid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, Guid value, void* buffer, ref int dataBufferOffset)
		{
			return InitializeTraceField(field, (byte*)(&value), 16, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static void* InitializeTraceField(void* field, DateTime value, void* buffer, ref int dataBufferOffset)
		{
			// ToFileTime converts the value to a Windows file time, a UTC count of 100-nanosecond
			// ticks, so a local DateTime is shifted to UTC first. A value earlier than the
			// file-time epoch makes it throw ArgumentOutOfRangeException.
			long value2 = value.ToFileTime();
			return InitializeTraceField(field, (byte*)(&value2), 8, buffer, ref dataBufferOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe uint TraceEvent(void* buffer)
		{
			return 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private uint Register()
		{
			return 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe uint EtwEnableCallback(UnsafeNativeMethods.WMIDPREQUESTCODE requestCode, IntPtr requestContext, uint* bufferSize, byte* buffer)
		{
			return 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TraceProvider()
		{
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			Initialize();
			EnsureType(TypeFromHandle(ResolveTypeHandle(33556378)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckValue(int a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DoNothing()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DoNothingWith(object a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetObject(int a)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return default(RuntimeTypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PtrToStructure(IntPtr a, Type b)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsReady()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAvailable()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ulong GetInformation(object a, object b)
		{
			return 0uL;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetHandleValue(object a, ulong TraceHandle)
		{
			return 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte GetHandleByte(object a, ulong TraceHandle)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Release(object a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Close(object a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotNull(object a)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetAddress(object a)
		{
			return 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type TypeFromHandle(RuntimeTypeHandle a)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureType(Type a)
		{
		}

		/// <summary>
		/// The members are declared out of numeric order; by value they run TL_FATAL 1, TL_ERROR 2,
		/// TL_WARN 3, TL_INFO 4, TL_VERBOSE 5 and TL_NOISE 6, on a byte base type like the level
		/// field.
		/// </summary>
		internal enum TraceLevel : byte
		{
			TL_VERBOSE = 5,
			TL_NOISE = 6,
			TL_ERROR = 2,
			TL_INFO = 4,
			TL_WARN = 3,
			TL_FATAL = 1
		}
	}
}
