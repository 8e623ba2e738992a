using System;
using System.Collections.Generic;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    /// <summary>The user of the program and the ids of the files its project filters match (the host fills them).</summary>
    public class PersistenceManager
    {
        public static PersistenceManager Instance { get; } = new PersistenceManager();

        public string User { get; set; }

        public FilterSettings Settings { get; } = new FilterSettings();
    }

    /// <summary>The ids of the files each project filter matches.</summary>
    public class FilterSettings
    {
        public List<int> AllFilesMatchLstId { get; } = new List<int>();
        public List<int> TwelveMovingLeqs { get; } = new List<int>();
        public List<int> FastDataRecs { get; } = new List<int>();
        public List<int> TwelveMovingStats { get; } = new List<int>();
        public List<int> Jsons { get; } = new List<int>();
        public List<int> NoiseStats { get; } = new List<int>();
        public List<int> MicrophoneRecords { get; } = new List<int>();
        public List<int> TrendingRlThBlankCells { get; } = new List<int>();
        public List<int> TrendingRlThBlankCellsOld { get; } = new List<int>();
    }

    /// <summary>The values the project filters select by.</summary>
    public static class ConfigurationFilterSelector
    {
        public static FilterValue<string> UserNickname { get; } = new FilterValue<string>();
    }

    /// <summary>A value a filter selects by, telling when it changes.</summary>
    public class FilterValue<T> : ReactiveObject
    {
        T _value;

        public T Value
        {
            get => _value;
            set => this.RaiseAndSetIfChanged(ref _value, value);
        }

        public IObservable<T> WhenAnyValue() => this.WhenAnyValue(x => x.Value);
    }
}
