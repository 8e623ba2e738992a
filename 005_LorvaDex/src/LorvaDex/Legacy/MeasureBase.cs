/*
 * Declares the [Serializable] base class that MeasureFft derives from. It holds schema and
 * sub-schema numbers, a name, an id, a MeasureType and a MeasureSubType, three unsigned counts, a
 * bandwidth and an include-in-average flag. Bandwidth is the one property with both a getter and a
 * setter that go through its field; the others have setters only. Both Serialize overloads are
 * virtual, so a call through a MeasureBase reference runs the version of the object's runtime
 * type.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
	// ReSharper disable StyleCop.SA1305
	// ReSharper disable StyleCop.SA1603
	// ReSharper disable InconsistentNaming
	// ReSharper disable CheckNamespace
	// ReSharper disable UnusedMember.Global
	// ReSharper disable ConvertToAutoPropertyWhenPossible
	// ReSharper disable PublicConstructorInAbstractClass
	// ReSharper disable NotAccessedField.Local
	// ReSharper disable ConvertToAutoPropertyWithPrivateSetter
	[Serializable]
	public class MeasureBase : IArchive
	{
		/// <summary>
		/// All of these instance fields are part of the runtime-serialized form because of
		/// [Serializable]; renaming or retyping one changes that form.
		/// </summary>
		private int _schema;

		private int _subSchema;

		/// <summary>
		/// _name has no initializer, so it starts null, not as an empty string.
		/// </summary>
		private string _name;

		private int _id;

		private MeasureType _type;

		private MeasureSubType _subType;

		/// <summary>
		/// These counts are uint, so they cannot go negative; in unchecked code, 0u - 1 wraps to
		/// 4,294,967,295.
		/// </summary>
		private uint _totalCount;

		private uint _averageCount;

		private uint _positions;

		private int _bandwidth;

		private bool _includeInAvg;

		public int Schema
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int SubSchema
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public MeasureType Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public MeasureSubType SubType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint TotalCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint AverageCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint Positions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Bandwidth passes straight through to _bandwidth with no range check: zero or negative
		/// values are stored as given, and the getter returns 0 until the first set.
		/// </summary>
		public int Bandwidth
		{
			get => _bandwidth;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_bandwidth = value;
			}
		}

		public bool IncludeInAvg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// A call through a MeasureBase reference to a MeasureFft runs MeasureFft's override.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Serialize(IArchive ar)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Serialize(MfcArchive ar)
		{
		}

		/// <summary>
		/// No initializers exist, so a new instance starts with every field at its default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeasureBase()
		{
		}
	}
}
