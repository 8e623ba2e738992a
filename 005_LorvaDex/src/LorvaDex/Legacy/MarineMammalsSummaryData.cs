/*
 * Declares a plain holder for summary figures. It has twelve doubles in Max, Mean and Med triples
 * for four quantities, four more doubles in two mammal/fish pairs, and six ints for a count, a
 * worksheet column and row, a trigger level and pre- and post-peak times. Unlike the other classes
 * here, it is not marked [Serializable] and implements no archive interface, so runtime
 * serialization of an instance of this type is refused. Every property has only a setter, and the
 * class has a single parameterless constructor.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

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
	// ReSharper disable UnusedAutoPropertyAccessor.Global
	// ReSharper disable UnusedAutoPropertyAccessor.Local
	// ReSharper disable ClassNeverInstantiated.Global
	// ReSharper disable SwitchStatementMissingSomeCases
	// ReSharper disable convert2Constant.Local
	// ReSharper disable RedundantNameQualifier
	// ReSharper disable PartialTypeWithSinglePart
	// ReSharper disable NotNullMemberIsNotInitialized
	// ReSharper disable UseStringInterpolation
	public class MarineMammalsSummaryData
	{
		/// <summary>
		/// The doubles down to _p90Med form four triples named Max, Mean and Med; the matching
		/// properties follow the same pattern in the same order.
		/// </summary>
		private double _rmsMax;

		private double _rmsMean;

		private double _rmsMed;

		private double _selMax;

		private double _selMean;

		private double _selMed;

		private double _peakMax;

		private double _peakMean;

		private double _peakMed;

		private double _p90Max;

		private double _p90Mean;

		private double _p90Med;

		/// <summary>
		/// The mammal and fish groups each have a cumulative field and a summation field; nothing
		/// in this class links any of these four values to the others.
		/// </summary>
		private double _mammalsCumSel;

		private double _fishCumSel;

		private double _mammalSelSummation;

		private double _fishSelSummation;

		/// <summary>
		/// _count is a signed int, so it accepts negative values and is bounded by int.MaxValue,
		/// 2,147,483,647.
		/// </summary>
		private int _count;

		/// <summary>
		/// This class does not fix whether the column and row numbers count from zero or from one.
		/// </summary>
		private int _marineColumn;

		private int _summaryWorksheetRow;

		private int _eventTriggerLevel;

		/// <summary>
		/// These timing values are whole ints, so they cannot hold fractions of whatever unit the
		/// caller uses.
		/// </summary>
		private int _prePeakTime;

		private int _postPeakTime;

		/// <summary>
		/// Like every property in this class, RmsMax has no getter, so a written value cannot be
		/// read back through the property.
		/// </summary>
		public double RmsMax
		{
			// NoInlining keeps the JIT from inlining this setter into callers; every member of the
			// class carries it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double RmsMean
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double RmsMed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double SelMax
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double SelMean
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double SelMed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double PeakMax
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double PeakMean
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double PeakMed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double P90Max
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double P90Mean
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double P90Med
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double MammalsCumSEL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double FishCumSEL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double MammalSelSummation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double FishSelSummation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int MarineColumn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int SummaryWorksheetRow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int EventTriggerLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int PrePeakTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int PostPeakTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// No field has an initializer, so every double and int starts at zero, and a zero cannot
		/// be told apart from a value never set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MarineMammalsSummaryData()
		{
		}
	}
}
