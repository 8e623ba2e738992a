/*
 * Declares a data holder marked [Serializable]. Private fields hold the following: 64-bit
 * timestamps, float results, several int and float arrays, a rectangular float table, two
 * SpectraInfo_t values and a MeasureRta. A few position, weather, overload, count and preamp
 * values sit in public fields instead. Nearly all of its properties have only setters, so a caller
 * can read back only the public fields. The class implements IArchive and also has Serialize
 * overloads for an IArchive or an MfcArchive argument; the argument's compile-time type decides
 * which overload runs.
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
	// ReSharper disable UnusedAutoPropertyAccessor.Global
	// ReSharper disable UnusedAutoPropertyAccessor.Local
	// ReSharper disable ClassNeverInstantiated.Global
	// ReSharper disable SwitchStatementMissingSomeCases
	// ReSharper disable convert2Constant.Local
	// ReSharper disable RedundantNameQualifier
	// ReSharper disable PartialTypeWithSinglePart
	// ReSharper disable NotNullMemberIsNotInitialized
	// ReSharper disable UseStringInterpolation
	[Serializable]
	public class IntervalInfo : IArchive
	{
		/// <summary>
		/// Because the class is [Serializable], every instance field, private or public, is part of
		/// its runtime-serialized form. Renaming, retyping or removing one changes that form, and
		/// data serialized earlier may then fail to load.
		/// </summary>
		private SpectraInfo_t _fullOctaveSpectra;

		private SpectraInfo_t _thirdOctaveSpectra;

		private MeasureRta _rta;

		/// <summary>
		/// The time fields are 64-bit longs, unlike the float results further down; this class
		/// fixes no unit or epoch for them.
		/// </summary>
		private long _startTime;

		private long _endTime;

		private long _peakMaxTime;

		private long _maxTime;

		private long _minTime;

		/// <summary>
		/// The arrays in this class have no initializer, so each is null until something assigns
		/// it.
		/// </summary>
		private int[] _lnTable;

		private int _numOba;

		private uint _srNumber;

		private float _runTime;

		private float _leq;

		private float _lceq;

		private float _laeq;

		private float _sel;

		private float _max;

		private float _peak;

		private float _min;

		private float _sea;

		private float _ltm5;

		private float _pauseTime;

		private float _lwIeq;

		private float _lweq;

		private float[] _lnValues;

		private float[] _lnPercents;

		private float[] _twa;

		private float[] _currentProfile;

		/// <summary>
		/// This is a rectangular two-dimensional array, not a jagged one: every row has the same
		/// length and elements are indexed as [i, j].
		/// </summary>
		private float[,] _spectralLn;

		private float _altitude;

		/// <summary>
		/// These public fields are the only state in this class that a caller can read back,
		/// because the properties below declare no getters.
		/// </summary>
		public degmin Latitude;

		public degmin Longitude;

		public ushort GpsFlags;

		public WeatherData_t Weather;

		public Overload_t CurrentOverloads;

		public EventCounts_t[] ExceedCnts;

		public EnvPreampData_t P426A12Data;

		private uint _flags;

		/// <summary>
		/// Each property from here down declares only a set accessor. It can be assigned, but any
		/// code that reads it fails to compile.
		/// </summary>
		public long StartTime
		{
			// NoInlining stops the JIT from inlining this accessor into callers, so it stays a
			// separate call with its own stack frame; every member below carries the same
			// attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public long EndTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public long PeakMaxTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public long MaxTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public long MinTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int[] LnTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int NumOba
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint SRNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float RunTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float Leq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float LCeq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float LAeq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float SEL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float Max
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float Peak
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float Min
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float SEA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float LTm5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float PauseTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float LwIeq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float Lweq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float[] LnValues
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float[] LnPercents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float[] TWA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float[] CurrentProfile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float[,] SpectralLn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}

		}

		public float Altitude
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public SpectraInfo_t FullOctaveSpectra
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public SpectraInfo_t ThirdOctaveSpectra
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint Flags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public MeasureRta Rta
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// There are no field initializers and the body assigns nothing, so every field starts at
		/// its default: null for arrays and references, zero for numbers and timestamps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IntervalInfo()
		{
		}

		/// <summary>
		/// A caller whose argument is statically typed MfcArchive binds to the overload below, not
		/// to this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(IArchive ar)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(MfcArchive ar)
		{
		}
	}
}
