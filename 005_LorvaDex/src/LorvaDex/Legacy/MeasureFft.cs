/*
 * Extends MeasureBase with an FftRecord_t, a list of ToneInfo, trigger info, a window, a tonality
 * standard, two floats and a flag. It adds setter-only properties for timing, counts, levels,
 * array size, frequency span and line count. The class carries its own [Serializable] attribute
 * because SerializableAttribute is not inherited; base and derived class must both be marked for
 * an instance to serialize together with the base fields. Both Serialize overloads override the
 * base's virtual ones, and InitLevelArrays comes in a parameterless form and in one taking a uint
 * size.
 */
using System;
using System.Collections.Generic;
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
	[Serializable]
	public class MeasureFft : MeasureBase
	{
		/// <summary>
		/// These fields join MeasureBase's fields in the runtime-serialized form of an instance.
		/// </summary>
		private FftRecord_t _fft;

		/// <summary>
		/// _ti is typed as IList&lt;ToneInfo&gt;, so for runtime serialization the concrete list
		/// placed here and its elements must be serializable too; the field starts null.
		/// </summary>
		private IList<ToneInfo> _ti;
		private FftTriggerInfo_t _triggerInfo;
		private FftWindow _window;
		private FftTonalityStandard _tonalityStandard;
		private float _toneSeekDelta;
		private float _regressionRange;
		/// <summary>
		/// _tonalityIsSet starts false, since no initializer sets it.
		/// </summary>
		private bool _tonalityIsSet;

		/// <summary>
		/// Like the other properties in this class, Fft has no getter.
		/// </summary>
		public FftRecord_t Fft
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public FftTriggerInfo_t TriggerInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public IList<ToneInfo> ToneInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Flags is declared here, not inherited; MeasureBase has no member of that name.
		/// </summary>
		public uint Flags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint StartTimeSeconds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint StartTimeMicro
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float Duration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int FftCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int OverloadCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float OverloadDuration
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

		public float Lpeak
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public uint ArraySize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public FftFrequencySpan FrequencySpan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public FftLines NumLines
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public FftWindow Window
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public FftTonalityStandard TonalityStandard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float ToneSeekDelta
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float RegressionRange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool TonalityIsSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeasureFft()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitLevelArrays()
		{
		}

		/// <summary>
		/// The size parameter is uint, so an int argument needs an explicit cast; for example, a
		/// cast of -1 in unchecked code gives 4,294,967,295.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitLevelArrays(uint siz)
		{
		}

		/// <summary>
		/// The parameter type is written in full because this file does not import the Interface
		/// namespace, and an override must match the base method's signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(BrireTo.SDK.LorvaDex.Interface.IArchive ar)
		{
		}

		/// <summary>
		/// The argument's compile-time type picks between the two overloads; the object's runtime
		/// type picks which class's version of the chosen overload runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(MfcArchive ar)
		{
		}
	}
}
